/*
 * On click, starts loading the single-player menu in the background and fades the tagged audio
 * object's volume. It then destroys that object, and only after that lets the new scene activate.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Arrowtourselect : MonoBehaviour
{
	public AsyncOperation op;
	public GameObject EMTransition;
	
	public virtual IEnumerator OnClick (  ) 
	{
		// The shared flag blocks further clicks once a transition has begun.
		if(Tournament.fermapulsanti==false)
		{
			Tournament.fermapulsanti=true;
			Continue.wait = 2;
			EMTransition.gameObject.SetActive (true);
			op = Application.LoadLevelAsync ("Tennis Menu 1 Player");
			op.allowSceneActivation = false;
			while (GameObject.FindGameObjectWithTag("audio").audio.volume>0.1f)
			{
				// At 60 fps each frame keeps about 97.5% of the volume, so going from 1 to 0.1
				// takes roughly 90 frames.
				GameObject.FindGameObjectWithTag("audio").audio.volume =Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f *Time.deltaTime);
				yield return null;
			}
			Destroy (GameObject.FindGameObjectWithTag ("audio"));
			op.allowSceneActivation = true;
		}
	}
}
