/*
 * Loads a named AudioClip from Resources into audio1 and plays it, replacing whatever clip was
 * set, so a new call cuts off a clip still playing.
 */
using System;
using UnityEngine;

[Serializable]
public class Commentary : MonoBehaviour
{
	public AudioSource audio1;
	
	public int commento;
	
	public int boo;
	
	public int ace;
	
	public Commentary()
	{
	}

	public virtual void Commentogo()
	{
		// Integer Random.Range excludes its upper bound, so this picks comm-1 through comm-58.
		commento = UnityEngine.Random.Range(1, 59);
		audio1.clip = (AudioClip)Resources.Load("comm-" + commento, typeof(AudioClip));
		audio1.Play();
	}

	public virtual void Boo()
	{
		// The upper bound is excluded here too, giving boo-1 through boo-7.
		boo = UnityEngine.Random.Range(1, 8);
		audio1.clip = (AudioClip)Resources.Load("boo-" + boo, typeof(AudioClip));
		audio1.Play();
	}

	public virtual void Commentoace()
	{
		ace = 29;
		audio1.clip = (AudioClip)Resources.Load("comm-" + ace, typeof(AudioClip));
		audio1.Play();
	}

	public virtual void Main()
	{
	}
}
