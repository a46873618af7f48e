/*
 * Awake sets the attached UILabel to an Italian string when the system language is Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalPlayer7 : MonoBehaviour
{
	public LocalPlayer7()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Gioca";
		}
	}

	public virtual void Main()
	{
	}
}
