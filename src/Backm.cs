/*
 * A finished touch on this texture leaves a network match. It disconnects, removes the networked
 * players and ball, destroys the Connect object and loads the main menu.
 */
using UnityEngine;

[System.Serializable]
public class Backm : MonoBehaviour
{
	private GUITexture gui;
	
	public virtual void Start (  ) 
	{
		gui = (GUITexture)GetComponent ( typeof(GUITexture));
	}
	
	public virtual void Update (  ) 
	{
		
		if((Input.touchCount>0))
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				TouchPhase touchPhase;
				Touch touch = Input.GetTouch(i);
				touchPhase = touch.phase;
				if (touchPhase == TouchPhase.Ended) 
				{
					if (guiTexture.HitTest(touch.position)) 
					{
						// The argument is the timeout, in milliseconds, for notifying the other
						// side.
						Network.Disconnect (500);
						Network.Destroy (GameObject.Find ("Player1m(Clone)"));
						Network.Destroy (GameObject.Find ("Player0m(Clone)"));
						Network.Destroy (GameObject.Find ("Ball(Clone)"));
						Destroy (GameObject.Find ("Connect"));
						Application.LoadLevel ("Tennis Menu");
					}
				}
			}
		}
	}
}
