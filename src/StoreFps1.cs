/*
 * Store screen with weapon, level, shop and settings panels, each activated by its own method.
 * updateStoreFps1 copies the shared player's coins into the label, and storeScript is set in
 * Awake.
 */
using UnityEngine;

public class StoreFps1 : MonoBehaviour
{
	public static StoreFps1 storeScript;
	public GameObject wp, level, shop, setting;
	public UILabel coinLabel;

	void Awake () { storeScript = this; }

	public void ShowWp () { wp.SetActive (true); }
	public void ShowLevel (bool b) { level.SetActive (true); }
	public void ShowShop () { shop.SetActive (true); }
	public void ShowSetting () { setting.SetActive (true); }
	public void updateStoreFps1 () { coinLabel.text = string.Empty + PlayerRManager.player.coins; }
}
