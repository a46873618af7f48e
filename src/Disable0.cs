/// <summary>
/// Deactivates its GameObject in Awake whenever this peer runs as the network server.
/// </summary>
[System.Serializable]
public class Disable0 : UnityEngine.MonoBehaviour {
	
	// Use this for initialization
	public virtual void  Start (){
	}
	public virtual void Awake (){
		if (UnityEngine.Network.isServer)
		  gameObject.SetActive(false);
	}
	public virtual void Main () {}
}
