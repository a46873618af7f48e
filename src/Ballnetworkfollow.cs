/*
 * Hides this object's renderer whenever a network session runs as server or client; offline it
 * stays visible.
 */
using UnityEngine;

[System.Serializable]
public class Ballnetworkfollow : MonoBehaviour
{
	private Transform myTransform;
	
	public virtual void Awake (  ) 
	{
		if(Network.isServer)
		{
			renderer.enabled=false;
		}
		if(Network.isClient)
		{
			renderer.enabled=false;
		}
	}
	
	public virtual void Start (  ) 
	{
		myTransform = transform;
	}
	
	public virtual void Update (  ) 
	{
	}
}
