/*
 * At Start, picks this object's texture from Resources by the current Tour.tour value, 1 to 13.
 */
using UnityEngine;

[System.Serializable]
public class Bordi : MonoBehaviour
{
	
	public virtual void Start (  ) 
	{
		// Several tours share a texture; for example, tours 2, 4, 5 and 8 all use bordi5. Any
		// value outside 1 to 13 leaves the material's own texture. Reading renderer.material gives
		// this renderer its own material copy, so other objects sharing the material are
		// unchanged.
		if(Tour.tour==1)
			renderer.material.mainTexture = Resources.Load("bordi2") as Texture;
		if(Tour.tour==2)
			renderer.material.mainTexture = Resources.Load("bordi5") as Texture;
		if(Tour.tour==3)
			renderer.material.mainTexture = Resources.Load("bordi4") as Texture;
		if(Tour.tour==4)
			renderer.material.mainTexture = Resources.Load("bordi5") as Texture;
		if(Tour.tour==5)
			renderer.material.mainTexture = Resources.Load("bordi5") as Texture;
		if(Tour.tour==6)
			renderer.material.mainTexture = Resources.Load("bordi1") as Texture;
		if(Tour.tour==7)
			renderer.material.mainTexture = Resources.Load("bordi4") as Texture;
		if(Tour.tour==8)
			renderer.material.mainTexture = Resources.Load("bordi5") as Texture;
		if(Tour.tour==9)
			renderer.material.mainTexture = Resources.Load("bordi3") as Texture;
		if(Tour.tour==10)
			renderer.material.mainTexture = Resources.Load("bordi2") as Texture;
		if(Tour.tour==11)
			renderer.material.mainTexture = Resources.Load("bordi2") as Texture;
		if(Tour.tour==12)
			renderer.material.mainTexture = Resources.Load("bordi2") as Texture;
		if(Tour.tour==13)
			renderer.material.mainTexture = Resources.Load("bordi2") as Texture;
	}
}
