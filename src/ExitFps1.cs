/*
 * Exit dialog, reached through a static instance set in Awake, that ShowExit activates.
 */
using UnityEngine;

public class ExitFps1 : MonoBehaviour
{
	public static ExitFps1 exitScript;

	void Awake () { exitScript = this; }

	public void ShowExit (bool b) { gameObject.SetActive (true); }
}
