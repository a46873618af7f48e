/*
 * Awake sets the attached UILabel to an Italian string when the system language is Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalOptions6 : MonoBehaviour
{
	public LocalOptions6()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Si";
		}
	}

	public virtual void Main()
	{
	}
}
