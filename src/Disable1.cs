/// <summary>
/// Deactivates its GameObject in Awake whenever this peer is connected as a network client.
/// </summary>
[System.Serializable]
public class Disable1 : UnityEngine.MonoBehaviour {
	
	// Use this for initialization
	public virtual void  Start (){
	}
	public virtual void Awake (){
	   if (UnityEngine.Network.isClient)
		  gameObject.SetActive(false);
	}
	public virtual void Main () {}
}
