/*
 * Lets a touch on this texture fade out a group of menu textures. Update detects a finished touch
 * inside it and raises the static fadingin flag. While that flag is up, select lowers the alpha of
 * New Game, Continue, Game1 and Arrowtour every frame. Once New Game is fully transparent, it
 * disables all four.
 */
using UnityEngine;

[System.Serializable]
public class Arrowtour : MonoBehaviour
{
	private GUITexture gui;
	[System.NonSerialized]
	public static bool fadingin;
	
	public virtual void Start (  ) 
	{
		gui = (GUITexture)GetComponent ( typeof(GUITexture));
	}
	
	public virtual void Update (  ) 
	{
		bool y=true;
		select();
		// Touches only count while this texture's alpha is at least 0.5 and it is enabled.
		if(!(GameObject.Find("Arrowtour").guiTexture.color.a<0.5f))
		{
			if((GameObject.Find("Arrowtour").guiTexture.enabled==y)&&(Input.touchCount>0))
			{
				for (int i = 0; i < Input.touchCount; i++) 
				{
					TouchPhase touchPhase;
					Touch touch = Input.GetTouch(i);
					touchPhase = touch.phase;
					if (touchPhase == TouchPhase.Ended) 
					{
						if (guiTexture.HitTest(touch.position)) fadingin=true;
					}
				}
			}
		}
	}
	
	public virtual void select (  ) 
	{
		bool wn=true;
		if ( fadingin== wn)
		{
			int i=0;
			Color c;
			float ci;
			c = guiTexture.color;
			c.b= i;
			guiTexture.color= c;
			// Alpha drops by half the frame time, so a fully opaque texture (alpha 1) fades out in
			// about two seconds.
			ci=GameObject.Find("New Game").guiTexture.color.a-(Time.deltaTime/2);
			c=GameObject.Find("New Game").guiTexture.color;
			c.a=ci;
			GameObject.Find("New Game").guiTexture.color=c;
			ci=GameObject.Find("Continue").guiTexture.color.a-(Time.deltaTime/2);
			c=GameObject.Find("Continue").guiTexture.color;
			c.a=ci;
			GameObject.Find("Continue").guiTexture.color=c;
			ci=GameObject.Find("Game1").guiTexture.color.a-(Time.deltaTime/2);
			c=GameObject.Find("Game1").guiTexture.color;
			c.a=ci;
			GameObject.Find("Game1").guiTexture.color=c;
			ci=GameObject.Find("Arrowtour").guiTexture.color.a-(Time.deltaTime/2);
			c=GameObject.Find("Arrowtour").guiTexture.color;
			c.a=ci;
			GameObject.Find("Arrowtour").guiTexture.color=c;
			// Only New Game's alpha decides when the fade ends. The flag is then cleared so select
			// stops changing colors.
			if(GameObject.Find("New Game").guiTexture.color.a<=0)
			{
				GameObject.Find("New Game").guiTexture.enabled=false;
				GameObject.Find("Continue").guiTexture.enabled=false;
				GameObject.Find("Game1").guiTexture.enabled=false;
				GameObject.Find("Arrowtour").guiTexture.enabled=false;
				fadingin=false;
			}
			
		}
	}
}
