/*
 * When a network player disconnects, its buffered RPCs in group 0 and its network-instantiated
 * objects are removed.
 */
using UnityEngine;

[System.Serializable]
public class AvatarControl : MonoBehaviour
{
	
	public virtual void OnLoaded (  ) 
	{
	}
	
	public virtual void Update (  ) 
	{
	}
	
	public virtual void OnPlayerDisconnected ( NetworkPlayer player  ) 
	{
		Network.RemoveRPCs (player, 0);
		Network.DestroyPlayerObjects (player);
	}
}
