/*
 * Writes the shared player's coins to the play scene's label.
 */
using UnityEngine;

public class PlayUI : MonoBehaviour
{
	public static PlayUI playUIScript;
	public UILabel coinLabel;

	void Awake () { playUIScript = this; }

	public void updatePlayData () { coinLabel.text = string.Empty + PlayerRManager.player.coins; }
}
