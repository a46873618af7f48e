/*
 * A tap button that fades the six menu textures out and then loads the tour or round scene. Update
 * checks touches every frame and runs select, which advances whichever fade its static flags
 * request: fadingin dims and then hides the menu, and fadingout shows it again and brightens it to
 * half opacity.
 */
using UnityEngine;

public class Go : MonoBehaviour {

	private GUITexture gui;
	/// <summary>
	/// Static, so every instance reads the same fade requests; each flag clears itself when its
	/// fade ends.
	/// </summary>
	public static bool fadingin;
	public static bool fadingout;
	
	public void Start () 
	{
		gui = GetComponent(typeof(GUITexture)) as GUITexture;
	}
	
	
	public void Update () 
	{
		bool z = true;
		select();
		// Taps count only while the button is shown and at least half opaque, so it cannot be
		// pressed again during a fade.
		if(GameObject.Find("Go").guiTexture.color.a >= 0.5f && GameObject.Find("Go").guiTexture.enabled == z && Input.touchCount > 0)
		{
			for(int p =0; p <Input.touchCount; p++)
			{
				Touch touch = Input.GetTouch(p);
				// A touch counts when it ends on the button, so the press takes effect on release.
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest (touch.position))
			    {
					fadingin = true;
				}
			
			}	
		}
	}
	
	public void select () 
	{
		bool u = true;
		if(fadingin == u)
		{
			Color c = guiTexture.color;
			// Setting blue to 0 tints the button while the fade runs; fadingout sets it back to
			// 0.5.
			c.b = 0;
			guiTexture.color = c;
			Color tmpc = GameObject.Find("Automatics").guiTexture.color;
			// Alpha drops by half the frame time, 0.5 per second, so starting from 0.5 the menu
			// reaches 0 after about one second.
			tmpc.a = GameObject.Find("Automatics").guiTexture.color.a - Time.deltaTime/2;
			GameObject.Find("Automatics").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Go").guiTexture.color;
			tmpc.a = GameObject.Find("Go").guiTexture.color.a - Time.deltaTime/2;
			GameObject.Find("Go").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Offas").guiTexture.color;
			tmpc.a = GameObject.Find("Offas").guiTexture.color.a - Time.deltaTime/2;
			GameObject.Find("Offas").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Offar").guiTexture.color;
			tmpc.a = GameObject.Find("Offar").guiTexture.color.a - Time.deltaTime/2;
			GameObject.Find("Offar").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Onar").guiTexture.color;
			tmpc.a = GameObject.Find("Onar").guiTexture.color.a - Time.deltaTime/2;
			GameObject.Find("Onar").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Onas").guiTexture.color;
			tmpc.a = GameObject.Find("Onas").guiTexture.color.a - Time.deltaTime/2;
			GameObject.Find("Onas").guiTexture.color = tmpc;
		
			// Only Automatics is tested; all six textures change by the same amount each frame, so
			// they reach zero together if they start equal.
			if(GameObject.Find("Automatics").guiTexture.color.a <= 0 )
			{
				GameObject.Find("Automatics").guiTexture.enabled = false;
				GameObject.Find("Go").guiTexture.enabled = false;
				GameObject.Find("Offas").guiTexture.enabled = false;
				GameObject.Find("Onas").guiTexture.enabled = false;
				GameObject.Find("Offar").guiTexture.enabled = false;
				GameObject.Find("Onar").guiTexture.enabled = false;
				GameObject.Find("Loading").guiTexture.enabled = true;
				GameObject.Find("Main Camera").audio.enabled = false;
				fadingin = false; 
				// Exhibition.exhibition picks the scene: Tennis Round for an exhibition, Tennis
				// Tour otherwise.
				if(!Exhibition.exhibition)Application.LoadLevel("Tennis Tour");
				else Application.LoadLevel("Tennis Round");
			}
		}
		
		
		if(fadingout == u)
		{
			
			Color t = guiTexture.color;
			t.b = 0.5f;
			guiTexture.color = t;
			// The textures are enabled again first, since fadingin disabled them at the end of its
			// fade.
			GameObject.Find("Automatics").guiTexture.enabled = true;
			GameObject.Find("Go").guiTexture.enabled = true;
			GameObject.Find("Offas").guiTexture.enabled = true;
			GameObject.Find("Onas").guiTexture.enabled = true;
			GameObject.Find("Offar").guiTexture.enabled = true;
			GameObject.Find("Onar").guiTexture.enabled = true;
			Color tmpc = GameObject.Find("Automatics").guiTexture.color;
			tmpc.a = GameObject.Find("Automatics").guiTexture.color.a + Time.deltaTime/2;
			GameObject.Find("Automatics").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Go").guiTexture.color;
			tmpc.a = GameObject.Find("Go").guiTexture.color.a + Time.deltaTime/2;
			GameObject.Find("Go").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Offas").guiTexture.color;
			tmpc.a = GameObject.Find("Offas").guiTexture.color.a + Time.deltaTime/2;
			GameObject.Find("Offas").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Onas").guiTexture.color;
			tmpc.a = GameObject.Find("Onas").guiTexture.color.a + Time.deltaTime/2;
			GameObject.Find("Onas").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Offar").guiTexture.color;
			tmpc.a = GameObject.Find("Offar").guiTexture.color.a + Time.deltaTime/2;
			GameObject.Find("Offar").guiTexture.color = tmpc;
			tmpc = GameObject.Find("Onar").guiTexture.color;
			tmpc.a = GameObject.Find("Onar").guiTexture.color.a + Time.deltaTime/2;
			GameObject.Find("Onar").guiTexture.color = tmpc;
			// The fade-in stops at 0.5, the alpha the tap test in Update needs, so the button
			// becomes usable as the fade ends.
			if(GameObject.Find("Automatics").guiTexture.color.a >= 0.5f )fadingout = false;
		}
	}
	
}
