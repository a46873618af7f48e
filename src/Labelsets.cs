/*
 * Toggles the number of sets between 1 and 3, loads it from PlayerPrefs on Start, and each frame
 * shows and saves it. Only 1 and 3 update the label or get saved.
 */
using System;
using UnityEngine;

[Serializable]
public class Labelsets : MonoBehaviour
{
	[NonSerialized]
	public static int sets = 1;

	public virtual void OnClick()
	{
		// Adding 2 takes 1 to 3, then 3 to 5, which wraps back to 1.
		sets += 2;
		if (sets == 5)
		{
			sets = 1;
		}
	}

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("Set"))
		{
			sets = PlayerPrefs.GetInt("Set");
		}
	}

	public virtual void Update()
	{
		if (sets == 1)
		{
			((UILabel)GameObject.FindWithTag("labelsets").GetComponent(typeof(UILabel))).text = "1";
			sets = 1;
			PlayerPrefs.SetInt("Set", sets);
		}
		if (sets == 3)
		{
			((UILabel)GameObject.FindWithTag("labelsets").GetComponent(typeof(UILabel))).text = "3";
			sets = 3;
			PlayerPrefs.SetInt("Set", sets);
		}
	}

	public virtual void Main()
	{
	}
}
