/*
 * Steps Tournament.torneo forward by one, wrapping from 13 to 1. It then reruns the tagged
 * tournament object's Start coroutine.
 */
using UnityEngine;

public class Frecciapiu : MonoBehaviour {

	public virtual void OnClick () {
		Tournament.torneo += 1;
		if(Tournament.torneo >= 14) Tournament.torneo = 1;
		StartCoroutine(((Tournament) GameObject.FindGameObjectWithTag("tournament").GetComponent(typeof(Tournament))).Start());
		}
	}
