/*
 * Keeps one music object across scene loads. The first instance is kept with DontDestroyOnLoad,
 * and any later copy destroys its own game object in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicSingleton : MonoBehaviour
{
	[NonSerialized]
	private static MusicSingleton instance;

	public MusicSingleton()
	{
	}

	public virtual void Awake()
	{
		if (instance != null && instance != this)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			instance = this;
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
		}
	}

	public static MusicSingleton GetInstance()
	{
		return instance;
	}

	public virtual void Update()
	{
	}
}
