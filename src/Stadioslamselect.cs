/*
 * Keeps this slam-stadium object only for tours 3, 5, 6 and 9, the same tours Stadiumslamtexture
 * textures, and destroys it during scene load for the other tours from 1 to 13.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadioslamselect : MonoBehaviour
{

	/// <summary>
	/// A tour outside 1 to 13 matches nothing and keeps it too.
	/// </summary>
	public virtual void Awake()
	{
		if (Tour.tour == 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 2)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 4)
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
		if (Tour.tour == 10)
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
