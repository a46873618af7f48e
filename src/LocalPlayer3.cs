/*
 * Awake sets the attached UILabel to an Italian string when the system language is Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalPlayer3 : MonoBehaviour
{
	public LocalPlayer3()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Forza";
		}
	}

	public virtual void Main()
	{
	}
}
