/*
 * Removes this cylinder part during scene load when the tour is 2, 4 or 10; other tours keep it.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadionuovocilindro2 : MonoBehaviour
{

	public virtual void Awake()
	{
		if (Tour.tour == 2)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 4)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 10)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
