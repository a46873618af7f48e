/*
 * Gives the renderer one of twelve textures loaded from Resources by name.
 */
using System;
using UnityEngine;

[Serializable]
public class Maglia : MonoBehaviour
{
	[NonSerialized]
	public static int random;

	[NonSerialized]
	public static bool stoprandom;

	public virtual void Start()
	{
		// Range with int bounds excludes the maximum, so this picks 1 to 12. The static stoprandom
		// is set after the first Start, so every later instance reuses the same number, and all of
		// them in the session share one texture.
		if (!stoprandom)
		{
			random = UnityEngine.Random.Range(1, 13);
		}
		if (random == 1)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("White");
		}
		if (random == 2)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("Grey");
		}
		if (random == 3)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("Purple");
		}
		if (random == 4)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("WTPblue");
		}
		if (random == 5)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("WTPgreenlight");
		}
		if (random == 6)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("WTPred");
		}
		if (random == 7)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("WTPskyblue");
		}
		if (random == 8)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("WTPviolet");
		}
		if (random == 9)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("Yellow");
		}
		if (random == 10)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("Green");
		}
		if (random == 11)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("Blue");
		}
		if (random == 12)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("Red");
		}
		stoprandom = true;
	}

	public virtual void Main()
	{
	}
}
