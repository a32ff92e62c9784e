// The start: the engine's part for the menu scene, and commands from standard input.
using System;
using UnityEngine;

public static class Program
{
	// Makes the menu scene's objects, as the scene file would, then runs their Start.
	public static void Load ()
	{
		// AddComponent runs a component's Awake, where the classes shown set static fields such as
		// StoreFps1.storeScript. Start is sent only once every object exists.
		GameObject menu = new GameObject ("MenuFps1");
		menu.AddComponent<MenuFps1> ().menuFps1 = new GameObject ("Menu");
		StoreFps1 store = new GameObject ("Store").AddComponent<StoreFps1> ();
		store.wp = new GameObject ("Weapons");
		store.level = new GameObject ("Levels");
		store.shop = new GameObject ("Shop");
		store.setting = new GameObject ("Settings");
		store.coinLabel = new GameObject ("StoreCoins").AddComponent<UILabel> ();
		new GameObject ("ExitDialog").AddComponent<ExitFps1> ();
		new GameObject ("Message").AddComponent<ShowMessage> ().label = new GameObject ("MessageText").AddComponent<UILabel> ();
		new GameObject ("Sound").AddComponent<GameSoundResR> ().click = new GameObject ("ButtonClick").AddComponent<AudioSource> ();
		menu.AddComponent<Ads> ();
		menu.AddComponent<UnityAds> ();
		// SendMessage reaches every component on the MenuFps1 object that has a Start method, so
		// Ads and UnityAds start along with MenuFps1.
		menu.SendMessage ("Start");
	}

	public static void Run (string line)
	{
		// Split keeps empty words, so "login  Bob" gives an empty device number in words[1]. A
		// command that lacks a word throws IndexOutOfRangeException.
		string[] words = line.Split (' ');
		switch (words [0]) {
		case "click":
			UIButton.current = new GameObject (words [1]).AddComponent<UIButton> ();
			MenuFps1.menuScript.OnClick ();
			break;
		case "key":
			// Input.keyUp holds the parsed key only while Update runs, then goes back to null. A
			// name that is not a KeyCode throws.
			Input.keyUp = Enum.Parse<KeyCode> (words [1]);
			MenuFps1.menuScript.gameObject.SendMessage ("Update");
			Input.keyUp = null;
			break;
		case "reload":
			Load ();
			break;
		case "login":
			MenuFps1.menuScript.StartCoroutine (new GameManagerInterface ().loginByDevNo (1, words [1], 1, 1, words [2], null, null));
			break;
		case "exchange":
			MenuFps1.menuScript.StartCoroutine (new GameManagerInterface ().exchangeGood (words [1], 1, StoreFps1.storeScript.gameObject, "updateStoreFps1"));
			break;
		}
	}

	public static void Main ()
	{
		// The server also sets the default HTTP proxy, so it must start before any login or
		// exchange request.
		GameServer.Start (8080);
		Load ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}
}
