/*
 * Runs the main menu: the first time Start runs it shows the menu, and on later runs it hides the
 * menu and opens either the weapon or the level panel at random. OnClick routes button presses by
 * object name to store, exit, ad and Android calls.
 */
using UnityEngine;

public class MenuFps1 : MonoBehaviour
{
	//The object, I want to add the image and its script
	public GameObject menuFps1;
	/// <summary>
	/// Static, so it outlives scene reloads; every Start sets it to true at its end.
	/// </summary>
	public static bool bStarted=false;

	public static MenuFps1 menuScript=null;
	void Start ()
	{
		PlayerRManager.player.blood=100;
		MenuFps1.menuScript=this;

		if (bStarted==false) {
			ShowMenu();
		}
		else {

			// With int arguments Range excludes the maximum, so this picks 0 or 1 with equal odds.
			if (UnityEngine.Random.Range(0,2)==0) {
				StoreFps1.storeScript.ShowWp();
				this.menuFps1.SetActive(false);

			}
			else {
				StoreFps1.storeScript.ShowLevel(false);
				this.menuFps1.SetActive(false);
			}
		
		}

		
		
		MenuFps1.bStarted=true;
	}
	// Update is called once per frame
	void Update ()
	{
		//Check if the escape key is released
		if (Input.GetKeyUp (KeyCode.Escape)) {
			Ads.ads.showAllAds();
			this.ShowExitDeleay();

		}

	}

	void DeleayShowLevel()
	{
		Ads.ads.showAllAds();
		StoreFps1.storeScript.ShowLevel (false);
		this.menuFps1.SetActive (false);
	}
	public void OnClick ()
	{
		// Buttons are told apart only by their GameObject name, so renaming one in the scene
		// silently drops it out of the switch below.
		string name = UIButton.current.gameObject.name;

		Debug.Log (name);

		switch (name) {


		case "GetFreeCoin":
			UnityAds.unityads.ShowRewordAds();
			break;
		case "PlayBtn":
				
			StoreFps1.storeScript.ShowLevel(false);
			this.menuFps1.SetActive(false);
			// The interstitial is tried only while Ads.bPlayedGame is false, and bFirstShowed is
			// set only if it reports that it showed.
			if(!Ads.bPlayedGame)
			{
				if(Ads.ads.showAdMobInterstitialOnly()){
					Ads.bFirstShowed=true;
				}
			}
				
			break;
				
		case "ShopBtn":
			StoreFps1.storeScript.ShowShop();
			this.menuFps1.SetActive(false);
			break;
		case "SettingBtn":
			StoreFps1.storeScript.ShowSetting();	
			this.menuFps1.SetActive(false);
			break;
		case "MoreBtn":
			if(ChartboostSDK.Chartboost.hasMoreApps(ChartboostSDK.CBLocation.Default)){
				ChartboostSDK.Chartboost.showMoreApps (ChartboostSDK.CBLocation.Default);
			}
			else{
				ExitFps1.exitScript.ShowExit(false);
			}
				
			break;
		case "ExitBtn":
			// The second ad is tried only when the first reports it did not show.
			if(!Ads.ads.showChartboostOnly()){
				Ads.ads.showAdMobInterstitialOnly();
			}
			ExitFps1.exitScript.ShowExit(true);
			break;

		case "ShareBtn":
			U3dCallAndroid.ShareOther();
			break;
		case "RateBtn":
			U3dCallAndroid.rateGame();
			break;
		case "Game1":
			U3dCallAndroid.OpenDownload("com.lasdfasdfasdf.asdfasdf");
			break;
				
			
		}
		// Plays on every click, including names that match no case.
		GameSoundResR.gameSoundRes.ButtonClick();
		
	}

	void ShowExitDeleay()
	{
		
		ExitFps1.exitScript.ShowExit(true);
	}


	//This funciton helps to show the menu
	public void ShowMenu ()
	{

		GameR.gameState=GameState.MENU;
		
		//We show the image for menu
		menuFps1.SetActive (true);
	}
}
