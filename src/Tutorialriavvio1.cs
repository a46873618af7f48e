/*
 * Sets the Interact flags false and both Servizio serve flags true on start. When a Ball enters
 * the trigger, it waits four seconds, sets them again and loads Tennis Help 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorialriavvio1 : MonoBehaviour {
	
	void Start () {
	Interact.colpita0 = false;
   Interact.colpita1 = false;
   Servizio.serve = true;
		Servizio0.serve = true;
	}
	
	IEnumerator OnTriggerEnter(Collider other) {
	
		if(other.tag == "Ball"){
		
		yield return new WaitForSeconds(4);
		Interact.colpita0 = false;
	   Interact.colpita1 = false;
	   Servizio.serve = true;
			Servizio0.serve = true;
		Application.LoadLevel("Tennis Help 2");
		}
	}
}
