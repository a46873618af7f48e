/*
 * Sets the main texture of this renderer once in Start, from a Resources asset chosen by
 * Tour.tour.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadium : MonoBehaviour
{

	public virtual void Start()
	{
		// Several tours share a texture: tours 1, 9 and 10 load australia, and tours 2 and 7 load
		// indian wells. A tour outside 1 to 13 leaves the material untouched. Reading
		// renderer.material gives this renderer its own material copy, so other objects that share
		// the material keep their texture. If no asset has the given name, Resources.Load returns
		// null and the texture is cleared.
		if (Tour.tour == 1)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("australia");
		}
		if (Tour.tour == 2)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("indian wells");
		}
		if (Tour.tour == 3)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("miami");
		}
		if (Tour.tour == 4)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("montecarlo");
		}
		if (Tour.tour == 5)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("madrid");
		}
		if (Tour.tour == 6)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("rome");
		}
		if (Tour.tour == 7)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("indian wells");
		}
		if (Tour.tour == 8)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("london");
		}
		if (Tour.tour == 9)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("australia");
		}
		if (Tour.tour == 10)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("australia");
		}
		if (Tour.tour == 11)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("new york");
		}
		if (Tour.tour == 12)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("paris bercy");
		}
		if (Tour.tour == 13)
		{
			base.renderer.material.mainTexture = (Texture)Resources.Load("masters");
		}
	}

	public virtual void Main()
	{
	}
}
