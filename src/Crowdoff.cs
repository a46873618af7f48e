/*
 * Each frame while Servizio.lancio is 2, starts a coroutine that eases the crowd volume toward
 * zero until it reaches 0.3.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Crowdoff :MonoBehaviour {

public AudioSource crowd;

public void Update()
	{
	if(Servizio.lancio==2)
		{
		StartCoroutine(off());
		}
	}

public IEnumerator off()
	{
	while(crowd.volume>0.3f)		
		{
		crowd.volume=Mathf.Lerp(crowd.volume,0,0.01f*Time.deltaTime);
		yield return null;
		}
	}	
}
