/*
 * Sets up the ad services once per run and gives static calls for showing ads and opening store
 * pages. Start copies inspector settings into static fields, then creates and loads the AdMob
 * banner and interstitial, initializes Unity Ads and caches a Chartboost interstitial. Other
 * scripts then call the static Show, Hide and store methods without holding a reference. The Show
 * methods expect Start to have run first.
 */
using UnityEngine;


using GoogleMobileAds.Api;
using ChartboostSDK;

public class TsAdsManager : MonoBehaviour {
	
	
	/// <summary>
	/// Static, so only the first TsAdsManager to start does the setup; later instances, for example
	/// in a reloaded scene, leave all settings from the first one in place.
	/// </summary>
	public static bool FirstTimeFlag = false;
	public static BannerView banner;
	public static InterstitialAd interstitial;
				
	/// <summary>
	/// Static copies of the inspector fields, filled in Start so that the static methods can read
	/// them.
	/// </summary>
	static string AMInterstitialLoc = null;
	static string AndroidUnityIDLoc = null;
	static string IOSUnityIDLoc = null;
	static string AppleUrlLoc = null;
	static string BannerPosLoc = null;
	static string GooglePackageLoc = null;
	static string AccountNameLoc = null;
	static string AMBannerLoc =null;
	static bool BannerTestLoc = false;
	
	[Space(20f)]
	public AMPosition BannerPosition;
	[Space(20f)]
	public AccountName GameAccount;
	public bool IOSBannerTest;
				
	
				
	[Header ("Google Ad Id's")]
	public string PSBannerID = string.Empty;
	[Space (8f)]
	public string PSInterstitialID = string.Empty;
	[Space (8f)]
	public string PSUnityID = string.Empty;
	[Space (20f)]
	public string GooglePackage = string.Empty;
	[Header ("Apple Ad Id's")]
	[Space (8f)]	
	public string APBannerID = string.Empty;
	[Space (8f)]
	public string APInterstitialID = string.Empty;
	[Space (8f)]
	public string APUnityID = string.Empty;
	[Space (8f)]
	public string AppleURL = string.Empty;
	
	
	
	void Start()
	{
		if (FirstTimeFlag == false) 
		{
			FirstTimeFlag = true;
			BannerPosLoc = BannerPosition.ToString ();
			AccountNameLoc = GameAccount.ToString ();

			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
			AndroidUnityIDLoc = PSUnityID;

			GooglePackageLoc = GooglePackage;

			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();
			InitializeUnityAds ();
			InitializeChartboost ();
		} 
		

	}		
	
	private static void InitializeAdmobBanner() 
	{
		// Any BannerPosition other than "Top" puts the banner at the bottom.
		if (BannerPosLoc.Equals ("Top")) {
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
		} else {
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}
		// The banner is shown at once, and VisibleAdmob and HideAdmob only toggle this one object.
		banner.LoadAd(createAdRequest());
		banner.Show ();
	}
	
	public static void InitializeAdmobInterstitial() 
	{
		interstitial = new InterstitialAd(AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}
	
	/// <summary>
	/// Needs InitializeAdmobInterstitial to have run, because interstitial is set only there.
	/// </summary>
	public static void ShowAdmobInterstitial() 
	{
		interstitial.Show ();
	}
	
	private static AdRequest createAdRequest()
	{
		// Every request made here is tagged for child-directed treatment.
		return new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
	}
	
	public static void VisibleAdmob() 
	{
		banner.Show ();
	}
	
	public static void HideAdmob() 
	{
		banner.Hide ();
	}
	
	public void InitializeUnityAds()
	{
		// Nothing is initialized where Unity Ads is not supported; the id used is the one copied
		// from PSUnityID.
		if (UnityEngine.Advertisements.Advertisement.isSupported)
			UnityEngine.Advertisements.Advertisement.Initialize(AndroidUnityIDLoc);
	}	
	
	public static void ShowUnityAd()
	{
		// If no Unity ad is ready, the AdMob interstitial is shown in its place.
		if (UnityEngine.Advertisements.Advertisement.IsReady()) 
	       UnityEngine.Advertisements.Advertisement.Show();
		else
			ShowAdmobInterstitial ();
	}
	

	void InitializeChartboost()
	{
		// Caches the Default-location interstitial so that a later ShowChartboost has an ad to
		// show.
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	public static void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}
	
		

	
	
	public static void RateUs()
	{
		// Opens the Play Store page for the package copied from GooglePackage, but not while the
		// exit dialog is open.
		if(!GameManager.Instance.b_ExitDialogEnable )
		Application.OpenURL("market://details?id="+GooglePackageLoc);
	}
		
	public static void LoadMoreFun()
	{
		// Opens a Play Store publisher search chosen by the GameAccount name; a name that no
		// branch matches opens nothing.
		if (!GameManager.Instance.b_ExitDialogEnable) {
			if (AccountNameLoc.Equals ("JalvaNex")) {
				Application.OpenURL("market://search?q=pub:Example Publisher A");
			} else if (AccountNameLoc.Equals ("DorralorStudio")) {
				Application.OpenURL("market://search?q=pub:Example Publisher B");
			} else if (AccountNameLoc.Equals ("BrameFen")) {
				Application.OpenURL("market://search?q=pub:Example Publisher C");
			} else if (AccountNameLoc.Equals ("TalriZa")) {
				Application.OpenURL("market://search?q=pub:Example Publisher D");
			} else if (AccountNameLoc.Equals ("BrataLio")) {
				Application.OpenURL("market://search?q=pub:Example Publisher E");
			} else if (AccountNameLoc.Equals ("SelvaLin")) {
				Application.OpenURL("market://search?q=pub:Example Publisher F");
			} else if (AccountNameLoc.Equals ("RenbeBex")) {
				Application.OpenURL ("market://search?q=pub:Example Publisher G");
			} 
		}
	}	
}
