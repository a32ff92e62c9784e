/*
 * showMsg writes the text to the label, then activates the message box.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour
{
	public static ShowMessage msg;
	public UILabel label;

	void Awake () { msg = this; }

	public void showMsg (string text)
	{
		label.text = text;
		gameObject.SetActive (true);
	}
}
