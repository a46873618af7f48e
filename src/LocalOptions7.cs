/*
 * Awake sets the attached UILabel to an Italian string when the system language is Italian.
 */
using System;
using UnityEngine;

[Serializable]
public class LocalOptions7 : MonoBehaviour
{
	public LocalOptions7()
	{
	}

	public virtual void Awake()
	{
		if (Application.systemLanguage.ToString() == "Italian")
		{
			((UILabel)GetComponent(typeof(UILabel))).text = "No";
		}
	}

	public virtual void Main()
	{
	}
}
