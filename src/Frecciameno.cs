/*
 * Steps Tournament.torneo back by one, wrapping from 1 to 13. It then reruns the tagged tournament
 * object's Start coroutine.
 */
using UnityEngine;

public class Frecciameno : MonoBehaviour {

	public virtual void OnClick () {
		Tournament.torneo -= 1;
		if(Tournament.torneo <= 0) Tournament.torneo = 13;
		StartCoroutine(((Tournament) GameObject.FindGameObjectWithTag("tournament").GetComponent(typeof(Tournament))).Start());
		}
	}
