/*
 * Applies the surface texture like Textured, without the tour override, and then polls the static
 * court each frame, so another script can change the court by writing a new number.
 */
using System;

[Serializable]
public class Texturedm : UnityEngine.MonoBehaviour
{
	[NonSerialized()]
	public static int court;
	
	/// <summary>
	/// Holds the number last applied by Update; it starts at 0, so the first Update reloads the
	/// texture Start chose.
	/// </summary>
	public int court1 = 0;
	
	public virtual void Start()
	{
		bool mt = true;
		if (Grass.grass == mt && !Hardb.hardb && !Hardg.hardg && !Clay.clay)
		{
			renderer.material.mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("grass");
			court = 1;
		}
		if (!Grass.grass && Hardb.hardb == mt && !Hardg.hardg && !Clay.clay)
		{
			renderer.material.mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("hardbg");
			court = 2;
		}
		if (!Grass.grass && !Hardb.hardb && Hardg.hardg == mt && !Clay.clay)
		{
			renderer.material.mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("hardg");
			court = 3;
		}
		if (!Grass.grass && !Hardb.hardb && !Hardg.hardg && Clay.clay == mt)
		{
			renderer.material.mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("clay");
			court = 4;
		}
	}
	
	public virtual void Update()
	{
		// Only 1 to 4 are matched and copied to court1, so any other court leaves the texture as
		// is and is checked again every frame.
		if (court1 != court)
		{
			if (court == 1)
			{
				renderer.material.mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("grass");
				court1 = court;
			}
			if (court == 2)
			{
				renderer.material.mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("hardbg");
				court1 = court;
			}
			if (court == 3)
			{
				renderer.material.mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("hardg");
				court1 = court;
			}
			if (court == 4)
			{
				renderer.material.mainTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("clay");
				court1 = court;
			}
		}
	}
}
