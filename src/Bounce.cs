/*
 * Plays the attached audio clip on every collision this object starts.
 */
using UnityEngine;

[System.Serializable]
public class Bounce : MonoBehaviour
{
	
	public virtual void OnCollisionEnter ( Collision collision  ) 
	{
		audio.Play ();
	}
}
