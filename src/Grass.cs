/*
 * On click, sets grass as the only selected surface, then leaves the menu: to the connection scene
 * after 5 s in multiplayer, otherwise fading the music and loading the tour scene or, for an
 * exhibition, the serve scene. The Fermapulsanti flag keeps a second click from repeating this.
 */
using UnityEngine;
using System.Collections;

public class Grass : MonoBehaviour
{
	public static bool grass;
	public AsyncOperation op;
	public GameObject EMTransition;
	
	
	public IEnumerator OnClick () 
	{
		bool u = true;
		if(Fermapulsanti.fermapulsanti == false)
		{
			Fermapulsanti.fermapulsanti = true;
			Clay.clay = false;
			grass = u;
			Hardb.hardb = false;
			Hardg.hardg = false;
			if(Menu2.multi == u)
			{
				yield return new WaitForSeconds (5);
				Application.LoadLevel("Tennis Connection");
			}
				
			
			else if (!Exhibition.exhibition)
			{
				
				EMTransition.gameObject.SetActive(true);
				while(GameObject.FindGameObjectWithTag( "audio" ).audio.volume > 0.1f)
				{
					// Each frame keeps (1 - 1.5 * deltaTime) of the volume; at 60 fps that is
					// 0.975, so going from 1 to 0.1 takes about 1.5 s.
					GameObject.FindGameObjectWithTag( "audio" ).audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag( "audio" ).audio.volume, 0, 1.5f * Time.deltaTime);
					
					yield return null;
				}
				Application.LoadLevel("Tennis Tour");
			}
			else 	
			{
				EMTransition.gameObject.SetActive(true);
				op = Application.LoadLevelAsync("Tennis Single Serve1p");
				
				// The scene loads while the music fades and activates only once the volume is
				// below 0.1.
				op.allowSceneActivation = false;
				while(GameObject.FindGameObjectWithTag( "audio" ).audio.volume > 0.1f)
				{
					GameObject.FindGameObjectWithTag( "audio" ).audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag( "audio" ).audio.volume, 0, 1.5f * Time.deltaTime);
					
					yield return null;
				}
				op.allowSceneActivation = true;
			}
		}
	}
}
