/*
 * Shows a button labelled with the player name. Clicking it opens the on-screen keyboard, starting
 * from tempString, which is empty. Once a keyboard is open, every OnGUI pass copies its text into
 * the static playerName0, so the name changes as the player types.
 */
using System;
using UnityEngine;

[Serializable]
public class Keyboard : MonoBehaviour
{
	private iPhoneKeyboard keyboard0;

	public string tempString;

	[NonSerialized]
	public static string playerName0 = "Red";

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(200, 400, 150, 50), playerName0))
		{
			keyboard0 = iPhoneKeyboard.Open(tempString, iPhoneKeyboardType.Default, false, false, false, false, "Enter Your Name Here");
		}
		if ((object)keyboard0 != null)
		{
			playerName0 = keyboard0.text;
		}
	}

	public virtual void Main()
	{
	}

	public Keyboard()
	{
		tempString = string.Empty;
	}
}
