/*
 * Marks its texture as selected by a touch. A finished touch on it sets the static pq flag and
 * clears B1.pp. Every frame the blue channel shows the state: 0 when selected and 0.5 otherwise.
 */
using UnityEngine;

[System.Serializable]
public class B3 : MonoBehaviour
{
	private GUITexture gui;
	[System.NonSerialized]
	public static bool pq;
	
	public virtual void Start (  ) 
	{
		gui = (GUITexture)GetComponent ( typeof(GUITexture));
	}
	
	public virtual void Update (  ) 
	{
		bool vj=true;
		if ( pq== vj)
		{
			int i=0;
			Color c;
			c = guiTexture.color;
			c.b= i;
			guiTexture.color= c;
		}
		if(!(pq))
		{
			float i=1;
			Color c;
			c = guiTexture.color;
			c.b= i/2;
			guiTexture.color= c;
		}
		// Touches count only while the object named B3 has its texture enabled.
		if((GameObject.Find("B3").guiTexture.enabled==vj)&&(Input.touchCount>0))
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				TouchPhase touchPhase;
				Touch touch = Input.GetTouch(i);
				touchPhase = touch.phase;
				if (touchPhase == TouchPhase.Ended) 
				{
					if (guiTexture.HitTest(touch.position)) {pq=true; B1.pp=false;}
				}
			}
		}
	}
}
