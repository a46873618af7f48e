/*
 * Keeps this new-stadium object only for tours 2, 4 and 10, and destroys it during scene load in
 * tours 1, 3, 5 to 9 and 11 to 13.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadionuovoselect : MonoBehaviour
{

	/// <summary>
	/// A tour value outside 1 to 13, such as 0, matches no check and also keeps the object.
	/// </summary>
	public virtual void Awake()
	{
		if (Tour.tour == 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 3)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 5)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 6)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 7)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 8)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 9)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 11)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 12)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 13)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
