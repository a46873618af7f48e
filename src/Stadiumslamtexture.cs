/*
 * Textures the slam stadium per tour, loading miami, madrid, rome or toronto for tours 3, 5, 6 and
 * 9. These are the same tours in which Stadioslamselect keeps its object.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadiumslamtexture : MonoBehaviour
{

	public virtual void Start()
	{
		if (Tour.tour == 3)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("miami");
		}
		if (Tour.tour == 5)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("madrid");
		}
		if (Tour.tour == 6)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("rome");
		}
		if (Tour.tour == 9)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("toronto");
		}
	}

	public virtual void Main()
	{
	}
}
