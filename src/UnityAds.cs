/*
 * Initializes Unity Ads when the scene starts and publishes this instance statically so other
 * scripts can show a plain or rewarded video. A finished rewarded video grants 5000 coins and
 * refreshes the screen for the loaded scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour {
	public static UnityAds unityads;

	string androidGameId = "YOUR_ANDROID_GAME_ID";
	
	string zoneId = "video";
	bool enableTestMode = false;
	
	void Start () {
		// Set only here, so the static reference stays null until this object's Start has run.
		unityads = this;
		string gameId = androidGameId;
		
		Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", gameId, (enableTestMode) ? "enabled" : "disabled"));
		Advertisement.Initialize(gameId, enableTestMode);
	}
	
	void Update () {
	}
	
	public bool ShowAds()
	{
		zoneId = "video";
		// Shows nothing and returns false when the zone isn't ready, letting callers react.
		if(Advertisement.IsReady(zoneId)) {
			Advertisement.Show(zoneId);
			return true;
		}
		return false;
	}

	public void ShowRewordAds()
	{
		zoneId = "rewardedVideo";
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show(zoneId, options);
	}

	private void HandleShowResult (ShowResult result) {
		switch(result) {
			case ShowResult.Finished:
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 5000);
				// Scene index 0 refreshes the store; any other scene refreshes the play UI.
				if(Application.loadedLevel == 0)
				{
					ShowMessage.msg.showMsg("Get 5000 Coins!");
					StoreFps1.storeScript.updateStoreFps1();
				}
				else
				{
					ShowMessage.msg.showMsg("Get 5000 Coins!");
					PlayUI.playUIScript.updatePlayData();
				}
				break;
			case ShowResult.Skipped:
				Debug.LogWarning("Video was skipped.");
				break;
			case ShowResult.Failed:
				Debug.LogError("Video failed to show.");
				break;
		}
	}
}
