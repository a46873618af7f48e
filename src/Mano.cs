/*
 * Fades audio1 toward silence each frame until its volume is at most 0.1.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Mano : MonoBehaviour
{
	public AudioSource audio1;

	public virtual IEnumerator audiostop()
	{
		while(audio1.volume > 0.1f)
		{
			audio1.volume = Mathf.Lerp(audio1.volume, 0, 1.5f*Time.deltaTime);
			yield return null;
		}
	}
}
