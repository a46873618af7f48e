/*
 * Swaps this renderer's texture to the seats asset for tours 12 and 13 and leaves other tours
 * unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadium1 : MonoBehaviour
{

	public virtual void Start()
	{
		if (Tour.tour == 13)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("seats");
		}
		if (Tour.tour == 12)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("seats");
		}
	}

	public virtual void Main()
	{
	}
}
