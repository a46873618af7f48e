/*
 * Shows the transition, waits half a second, selects grass as the only surface, and sets
 * Connect.serverstart.
 */
using UnityEngine;
using System.Collections;

public class Grass1 : MonoBehaviour
{
	public GameObject EMTransition;
	
	public IEnumerator OnClick () 
	{
		EMTransition.gameObject.SetActive(true);
		yield return new WaitForSeconds (0.5f);
		Clay.clay = false;
		Grass.grass = true;
		Hardb.hardb = false;
		Hardg.hardg = false;
		Connect.serverstart = true;
	}
}
