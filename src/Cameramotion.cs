/*
 * Plays an intro camera sequence with music on the first start, hiding the game controller and
 * stop icon; a click or the end of the queued clips runs Stop, which restores them, enables Pause,
 * fades the music, starts the crowd audio and removes this component. Because stopfilm is static
 * and set by Stop, later starts skip the intro.
 */
using UnityEngine;
using System.Collections;

public class Cameramotion : MonoBehaviour {
	public AudioSource intromovie;
	public AudioSource crowd;
	public static bool stopfilm;
	public GameObject gamecontroller;
	public GameObject iconastop;
	
	
	
	
	public void Start () {
		animation["camera1"].speed = 1;
		animation["camera2"].speed = 1.3f;
		animation["camera3"].speed = 1.4f;
		animation["camera4"].speed = 2;
		if(!stopfilm){
			gamecontroller.active = false;
			iconastop.active = false;
			intromovie.Play();
			animation.Play("camera2");
    		animation.PlayQueued("camera1");
			animation.PlayQueued("camera3");
			animation.PlayQueued("camera4");
		} 
		else{
			((Pause)GameObject.FindGameObjectWithTag("Pause").GetComponent(typeof(Pause))).enabled = true;
			crowd.Play();
			Destroy(this);
		}
	}
	
	
	
	public void Update () {
		if (!animation.isPlaying)
		StartCoroutine(Stop());
		if(Input.GetMouseButtonUp(0)) {
			StartCoroutine(Stop());
		}
	}
	
	
	
	public IEnumerator Stop () {
		gamecontroller.active = true;
		iconastop.active = true;
		((Pause)GameObject.FindGameObjectWithTag("Pause").GetComponent(typeof(Pause))).enabled = true;
		Joystick1.pressed = false;
		animation.Stop();
		// Each frame moves the volume toward 0 by 1.5×deltaTime of the gap, e.g. at deltaTime 0.02
		// a volume of 1 drops to 0.97; the loop ends below 0.1.
		while (intromovie.volume > 0.1f) {
        	intromovie.audio.volume = Mathf.Lerp (intromovie.volume, 0, 1.5f * Time.deltaTime);
        	yield return null;
    	}
		stopfilm = true;
		intromovie.Stop();
		crowd.Play();
		Destroy(this);
	}
}
