/*
 * Turns a finished touch on the visible arrow texture into a return from exhibition mode. It stops
 * the audio on the object named Single, plays the Main Camera audio and raises the static fadingin
 * flag.
 */
using UnityEngine;

[System.Serializable]
public class Arrow : MonoBehaviour {
	
	private GUITexture gui;
	[System.NonSerialized] public static bool fadingin;
	[System.NonSerialized] public static bool fadingout;
	
	// Use this for initialization
	public void  Start (){
		gui = (GUITexture)this.GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
   public void  Update (){
		var oggi = true;

		 // Touches count only while the object named Arrow is enabled and at least half opaque.
		 if (GameObject.Find("Arrow").guiTexture.color.a >= 0.5f && GameObject.Find("Arrow").guiTexture.enabled == oggi && Input.touchCount>0) 
			 {
			 	for(int i =0; i < Input.touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Ended)
						if(this.guiTexture.HitTest(touch.position))
						{
							GameObject.Find("Single").audio.Stop();
							GameObject.Find("Main Camera").audio.Play();
							Exhibition.exhibition = false;
							fadingin = true;
						}
				}
			 }
	}
	
}
