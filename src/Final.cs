/*
 * Shows the stored final rank on the attached label. A mouse release clears the thirteen spunta
 * keys, fades out the tagged audio, clears the exhibition flag and loads the main menu.
 */
using UnityEngine;
using System.Collections;

public class Final : MonoBehaviour {

	public GameObject EMTransition;

	public virtual void Start () {
		((UILabel) GetComponent(typeof(UILabel))).text = "    Your Final Rank    \n " + PlayerPrefs.GetInt("Rank") + " \n\n Thanks for playing " ;
		}

	public virtual void Update () {
	        // The EMTransition check blocks repeat clicks, because Press activates it before
	        // fading.
	        if(Input.GetMouseButtonUp(0) && !EMTransition.activeSelf)
		{
			PlayerPrefs.DeleteKey("spunta1");
			PlayerPrefs.DeleteKey("spunta2");
			PlayerPrefs.DeleteKey("spunta3");
			PlayerPrefs.DeleteKey("spunta4");
			PlayerPrefs.DeleteKey("spunta5");
			PlayerPrefs.DeleteKey("spunta6");
			PlayerPrefs.DeleteKey("spunta7");
			PlayerPrefs.DeleteKey("spunta8");
			PlayerPrefs.DeleteKey("spunta9");
			PlayerPrefs.DeleteKey("spunta10");
			PlayerPrefs.DeleteKey("spunta11");
			PlayerPrefs.DeleteKey("spunta12");
			PlayerPrefs.DeleteKey("spunta13");
		StartCoroutine(Press());	
		}}

	public virtual IEnumerator Press () {
		EMTransition.gameObject.SetActive(true);
		// Lerp with factor 1.5*deltaTime cuts the volume by 2.5% per frame at 60 fps, so a volume
		// of 1 takes about 91 frames to drop below 0.1.
		while(GameObject.FindGameObjectWithTag("audio").audio.volume > .1f)
			{
			GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume,0, 1.5f * Time.deltaTime);
			yield return null;
			}
		    Destroy(GameObject.FindGameObjectWithTag("audio"));
		Exhibition.exhibition = false;
		Application.LoadLevel ("Tennis Menu");
		}
	}
