/*
 * When a Ball-tagged collider enters the trigger, plays the particle effect and sound, then after
 * 0.5 seconds moves to a new local position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bersaglio : MonoBehaviour
{
	public GameObject great;
	
	public virtual void OnTriggerEnter ( Collider other  ) 
	{
		if(other.tag=="Ball") 
		{
			((ParticleSystem)GetComponent (typeof(ParticleSystem))).Play (); 
			((AudioSource)GetComponent (typeof(AudioSource))).Play ();
			StartCoroutine (distruggi ());
		}
	}
	
	public virtual IEnumerator distruggi (  ) 
	{
		yield return new WaitForSeconds (0.5f);
		// The int overload of Random.Range excludes its max, so x is a whole number from 1942 to
		// 1947.
		transform.localPosition= new Vector3(Random.Range(1942,1948),74.7f,2156);
	}
}
