/*
 * Plays the button click sound through a static instance set in Awake.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour
{
	public static GameSoundResR gameSoundRes;
	public AudioSource click;

	void Awake () { gameSoundRes = this; }

	public void ButtonClick () { click.Play (); }
}
