/*
 * Drives the menu through Program.Run, as commands from standard input would, and checks what it
 * prints and stores. Each test's constructor redirects the console to a writer, resets the start
 * flag and ad states, and loads the menu scene again. Run clears that writer first, so it returns
 * only one command's output. Player coins are static and carry over between tests, so the reward
 * test measures from the current value.
 */
using System;
using System.IO;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class Tests
{
	StringWriter output = new StringWriter ();

	/// <summary>
	/// xUnit makes a new instance for each test, but a static constructor runs once, so the server
	/// is started only once for the class.
	/// </summary>
	static Tests () { GameServer.Start (8080); }

	// Each test loads the menu scene for a first start, with every ad ready.
	public Tests ()
	{
		Console.SetOut (output);
		// With bStarted false, the Load below is a first start. The first test then reloads to see
		// a later start.
		MenuFps1.bStarted = false;
		Chartboost.ready = InterstitialAd.ready = true;
		Advertisement.result = ShowResult.Finished;
		Application.loadedLevel = 0;
		Program.Load ();
	}

	string Run (string line)
	{
		output.GetStringBuilder ().Clear ();
		Program.Run (line);
		return output.ToString ();
	}

	[Fact]
	public void StartShowsTheMenuFirstThenTheWeaponOrLevelScreen ()
	{
		Assert.Equal (100, PlayerRManager.player.blood);
		Assert.True (MenuFps1.menuScript.menuFps1.activeSelf);
		Run ("reload");
		Assert.False (MenuFps1.menuScript.menuFps1.activeSelf);
		// Exclusive or: exactly one of the weapon and level screens is shown.
		Assert.True (StoreFps1.storeScript.wp.activeSelf ^ StoreFps1.storeScript.level.activeSelf);
	}

	[Theory]
	[InlineData ("click PlayBtn", "PlayBtn\nLevels shown\nMenu hidden\nAdMob interstitial shown\n")]
	[InlineData ("click MoreBtn", "MoreBtn\nChartboost more apps shown\n")]
	[InlineData ("click ExitBtn", "ExitBtn\nChartboost interstitial shown\nExitDialog shown\n")]
	[InlineData ("click Nothing", "Nothing\nButtonClick played\n")]
	[InlineData ("key Escape", "Chartboost interstitial shown\nExitDialog shown\n")]
	public void MenuShowsWhatEachClickAndEscapeAskFor (string line, string shown)
	{
		// StartsWith allows more output after the expected lines.
		Assert.StartsWith (shown, Run (line));
	}

	[Fact]
	public void WithoutAChartboostAdMoreAndExitFallBackAndEscapeReachesUnityAds ()
	{
		Chartboost.ready = false;
		Assert.StartsWith ("MoreBtn\nExitDialog shown\n", Run ("click MoreBtn"));
		Assert.StartsWith ("ExitBtn\nAdMob interstitial shown\nExitDialog shown\n", Run ("click ExitBtn"));
		InterstitialAd.ready = false;
		// Equal here checks that nothing follows the Unity video and the dialog.
		Assert.Equal ("Unity Ads shows video\nExitDialog shown\n", Run ("key Escape"));
	}

	[Fact]
	public void OnlyAFinishedRewardedVideoGives5000CoinsAndRefreshesTheScenesCoins ()
	{
		// Initialization is printed during Load in the constructor, before any Run clears the
		// writer.
		Assert.Contains ("Unity Ads initialized with YOUR_ANDROID_GAME_ID", output.ToString ());
		int coins = PlayerRManager.player.coins + 5000;
		Run ("click GetFreeCoin");
		Assert.Equal (coins, PlayerRManager.player.coins);
		Assert.Equal ("Get 5000 Coins!", ShowMessage.msg.label.text);
		Assert.Equal (coins.ToString (), StoreFps1.storeScript.coinLabel.text);
		// With level 1 loaded, the reward is expected to refresh the PlayUI label instead of the
		// store's.
		Application.loadedLevel = 1;
		PlayUI play = new GameObject ("PlayUI").AddComponent<PlayUI> ();
		play.coinLabel = new GameObject ("PlayCoins").AddComponent<UILabel> ();
		UnityAds.unityads.ShowRewordAds ();
		Assert.Equal ((coins + 5000).ToString (), play.coinLabel.text);
		// A skipped video must leave the coins unchanged.
		Advertisement.result = ShowResult.Skipped;
		UnityAds.unityads.ShowRewordAds ();
		Assert.Equal (coins + 5000, PlayerRManager.player.coins);
	}

	[Fact]
	public void LoginKeepsSessionAndPlayerAndAnEmptyDeviceIsRefused ()
	{
		// The test expects player.data to be true after logging in with permission "true".
		U3dCallAndroid.permission = "true";
		Run ("login dev-7 Ann");
		string session = GameManagerInterface.session;
		Assert.NotNull (session);
		Assert.Equal ("p-dev-7", PlayerRManager.player.pid);
		Assert.Equal ("Ann", PlayerRManager.player.name);
		Assert.Equal (1, PlayerRManager.player.head);
		Assert.True (PlayerRManager.player.data);
		// Two spaces give an empty device number, which the server refuses with rc 1, and the
		// earlier session must stay.
		Run ("login  Bob");
		Assert.Equal (1, GameManagerInterface.ret);
		Assert.Equal (session, GameManagerInterface.session);
	}

	[Fact]
	public void ExchangeGivesACodesGoodOnceAndCallsBack ()
	{
		Run ("exchange GUN7");
		Assert.Equal ("102", GameManagerInterface.good_id);
		Assert.NotNull (StoreFps1.storeScript.coinLabel.text);
		// GUN7 maps to good "102" only once, so the second exchange is refused and good_id is
		// null.
		Run ("exchange GUN7");
		Assert.Equal (1, GameManagerInterface.ret);
		Assert.Null (GameManagerInterface.good_id);
	}
}
