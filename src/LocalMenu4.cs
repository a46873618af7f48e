/*
 * Awake sets the attached UILabel to an Italian string when the system language is Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalMenu4 : MonoBehaviour
{
	public LocalMenu4()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "Opzioni";
		}
	}

	public virtual void Main()
	{
	}
}
