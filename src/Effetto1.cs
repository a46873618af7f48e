/*
 * Caps the frame rate at 60 on wake. At start it places the object at a fixed position chosen by
 * the loaded scene name, Player.player and Player.character.
 */
using UnityEngine;

public class Effetto1 : MonoBehaviour {

	public static float effetto = .4f;

	public virtual void Awake () {
		Application.targetFrameRate = 60;
		}

	public virtual void Start () {
		// Only these two scene names match. In any other scene, or with a player other than 1 or
		// 2, the scene's own position is kept, and any character other than 1 takes the else
		// branch.
		if(Application.loadedLevelName == "Tennis Single Serve1p")
			{
			if(Player.player == 1)
			{
				if(Player.character == 1) 
					transform.position = new Vector3(1943.704f, 74.84f, 2175.459f);
				else
					transform.position = new Vector3(1943.7f, 74.84f, 2175.569f);
			}
			if(Player.player == 2)		
			{
				if(Player.character == 1) 
					transform.position = new Vector3(1943.8f, 74.827370f, 2175.459f);
				else
					transform.position = new Vector3(1943.92f, 74.84f, 2175.6f);
			}
			}	
		if(Application.loadedLevelName == "Tennis Single Serve1ps")
			{
			if(Player.player == 1)
			{
				if(Player.character == 1) 
					transform.position = new Vector3(1945.966f, 74.85f, 2175.416f);
				else
					transform.position = new Vector3(1945.97f, 74.85f, 2175.5f);
			}
			if(Player.player == 2)		
			{
				if(Player.character == 1) 
					transform.position = new Vector3(1946.06f, 74.85f, 2175.375f);
				else
					transform.position = new Vector3(1946.2f, 74.85f, 2175.5f);
			}
			}				
		}
	}
