using UnityEngine;

public class U3dCallAndroid
{
	// The permission data that the Android side gives: "true" or "false".
	public static string permission = "false";

	public static void ShareOther () { CallActivity ("ShareOther"); }
	public static void rateGame () { CallActivity ("rateGame"); }
	public static void OpenDownload (string package) { CallActivity ("OpenDownload", package); }

	static void CallActivity (string method, params object[] args)
	{
		new AndroidJavaClass ("com.unity3d.player.UnityPlayer").CallStatic (method, args);
	}
}
