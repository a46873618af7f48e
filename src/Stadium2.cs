/*
 * Swaps this renderer's texture to the rails asset for tours 12 and 13 and leaves other tours
 * unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadium2 : MonoBehaviour
{

	public virtual void Start()
	{
		if (Tour.tour == 13)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("rails");
		}
		if (Tour.tour == 12)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("rails");
		}
	}

	public virtual void Main()
	{
	}
}
