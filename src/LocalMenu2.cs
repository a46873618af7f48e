/*
 * Awake replaces the attached UILabel's text with an Italian string when the system language is
 * Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalMenu2 : MonoBehaviour
{
	public LocalMenu2()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Esibizione";
		}
	}

	public virtual void Main()
	{
	}
}
