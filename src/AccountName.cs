/// <summary>
/// The store account whose other games LoadMoreFun opens; TsAdsManager compares the name.
/// </summary>
public enum AccountName
{
    JalvaNex,
    DorralorStudio,
    BrameFen,
    TalriZa,
    BrataLio,
    SelvaLin,
    RenbeBex
}
