// Stand-in for NGUI: the button being clicked, and labels that print their text.
using System;
using UnityEngine;

public class UIButton : Component
{
	public static UIButton current;
}

public class UILabel : Component
{
	string value;

	public string text {
		get { return value; }
		set { this.value = value; Console.WriteLine (gameObject.name + ": " + value); }
	}
}
