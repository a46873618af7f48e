/*
 * Removes this cylinder part during scene load only when the tour is 2.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadionuovocilindro3 : MonoBehaviour
{

	public virtual void Awake()
	{
		if (Tour.tour == 2)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
