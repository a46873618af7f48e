/*
 * Handles the exhibition button. It removes the other menu buttons, sets the mode flags and starts
 * loading the exhibition scene in the background. It then fades the tagged audio out and only
 * afterwards lets the new scene activate.
 */
using UnityEngine;
using System.Collections;

public class Exhibition : MonoBehaviour {

	public GameObject EMTransition;
	public static bool exhibition;
    	public AsyncOperation op;
	public bool click;

	public virtual IEnumerator OnClick () {
		// The shared Menu1.fermapulsanti flag stops every button from acting once this one starts,
		// and click guards against a second press of this button.
		if(!Menu1.fermapulsanti)
		{
		Menu1.fermapulsanti = true;
		if(!click)
		{
			click = true;

			Destroy(GameObject.FindGameObjectWithTag("buttontour"));
			Destroy(GameObject.FindGameObjectWithTag("buttontutorial"));
			Destroy(GameObject.FindGameObjectWithTag("buttonoptions"));
			Destroy(GameObject.FindGameObjectWithTag("buttonfb"));
			Destroy(GameObject.FindGameObjectWithTag("buttontw"));
			Destroy(GameObject.FindGameObjectWithTag("buttoninfo"));
			exhibition = true;
			Menu2.multi = false;
			Magliaopponent.stoprandom = false;
			EMTransition.gameObject.SetActive(true);
		    	op = Application.LoadLevelAsync("Tennis Menu Exhibition");
		    	// Activation is held back so the scene switch waits for the fade below.
		    	op.allowSceneActivation = false;
			while(GameObject.FindGameObjectWithTag("audio").audio.volume > .1f)
				{
				GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume,0, 1.5f * Time.deltaTime);
				yield return null;
				}
			    Destroy(GameObject.FindGameObjectWithTag("audio"));
			Cameramotion.stopfilm = false;
		    	op.allowSceneActivation = true;
			}			
		}
		}
	}
