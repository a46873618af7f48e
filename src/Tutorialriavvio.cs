/*
 * When a Ball enters this trigger, resets the Interact and Servizio flags, waits two seconds, then
 * reloads Tennis Help.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorialriavvio : MonoBehaviour {

IEnumerator OnTriggerEnter(Collider other) {

	if(other.tag == "Ball"){
	Interact.colpita0 = false;
   Interact.colpita1 = false;
   Servizio.serve = true;
		Servizio0.serve = true;
		yield return new WaitForSeconds(2);
	Application.LoadLevel("Tennis Help");
	}
}
}
