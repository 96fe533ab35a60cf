/// <summary>
/// Where TsAdsManager places the banner; it compares the name, and any value other than Top puts
/// the banner at the bottom.
/// </summary>
public enum AMPosition
{
    Top,
    Bottom
}
