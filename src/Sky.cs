/*
 * Removes this sky object during scene load when the tour is 12 or 13.
 */
using System;
using UnityEngine;

[Serializable]
public class Sky : MonoBehaviour
{

	public virtual void Awake()
	{
		if (Tour.tour == 13)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 12)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
