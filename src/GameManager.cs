/*
 * Holds the game's shared progress flags, counters, selections and saved positions in one plain C#
 * object, not a Unity component. Scripts read and write its public fields directly through
 * Instance, so any step can see what another step has set. TsAdsManager checks b_ExitDialogEnable
 * here before it opens any store page.
 */
using UnityEngine;

public class GameManager{
	
	/// <summary>
	/// Made on first access to Instance and never cleared, so values kept here outlive scene loads
	/// for as long as the app runs.
	/// </summary>
	static GameManager instance;
	public bool Hammer1 = false;
	public bool Hammer2 = false;
	public bool Hammer3 = false;
	public bool Hammer4 = false;
	public bool Hammer5 = false;
	public bool Hammer6 = false;
	public bool Hammer7 = false;
	public bool Hammer8 = false;
	public bool Hammer9 = false;
	/// <summary>
	/// Counters like this one start at 1, not 0.
	/// </summary>
	public int Wall = 1;
	public bool ShowelBowl = true;
	public bool ShowelWall = true;
	public int SeatCounter = 1;
	public int LiningCounter=1;
    public bool BtnStop = false;
    public bool rollerBtnStoper=false;
	public int TruckCount=1;
	public int RollerCounter=1;
	public int FloodRodsCounter=1;
	public bool  Wire1=false, Wire2=false, Wire3=false,WireAll=false;
	public int LightCounter=1;
	public int MoverCount=1;
	public int GrassCount=1;
	public int PotCount=1;
	public int NetCount=1;
	public int ObjectCounter=1;
	public Vector3 v_LastPosition = Vector3.zero;
   
	public Vector3 v_CurrentPosition = Vector3.zero;
	public bool b_FirstTimeGame;
	public bool b_IsFirstTime,b_ratingDialogShown;
	public bool b_OneDirtDone,b_TwoDirtDone,b_ThreeDirtDone,b_FourDirtDone,b_FiveDirtDone,b_SixDirtDone,b_DirstCompleted;
	public bool b_SecondTyreDone,b_ThirdTyreDone,b_FirstTyreDone,b_AllTyreDone;
	public bool b_SoapFirstPos,b_SoapCompleted,b_SoapUpdateStopper;
	public bool b_WaterShowerDone,b_WaterShowerFirst,b_WaterCompleted;
	public bool b_TowelDone,b_TowelCompleted;
	public bool b_ShinerDone,b_ShinerCompleted;
	public bool b_CrackFirstDone,b_CrackSecondDone,b_AllCrackDone;
	
	//Common Vars
	public int i_TruckNo=1,i_TruckColorNo=3; 
	/// <summary>
	/// While b_ExitDialogEnable is true, TsAdsManager.RateUs and LoadMoreFun open nothing.
	/// </summary>
	public bool b_ExitDialogEnable,b_BtnEnabled,isCarrotEnabled;
	public GameObject HandObject;
	public int i_SelectedCar=1,i_SelectedColor=1,i_SelectedTyre=1;
	
	public int i_SelectedSticker,i_SelectedAddon,i_SelectedLight,i_SelectedSmiley,i_SelectedBg;
	public float f_StickerX,f_StickerY,f_SmileyX,f_SmileyY,f_AddonX,f_AddonY;
	public float f_SoapDummyValue,f_ShowerDummyValue;
	
	public string s_DialogObjectName = string.Empty;
	
	/// <summary>
	/// Private so that Instance is the only way to get an object, and every caller shares that one
	/// object.
	/// </summary>
	private GameManager()
	{
	}
	
	public static GameManager Instance {
		get {
			// Created lazily the first time any caller asks for it.
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
