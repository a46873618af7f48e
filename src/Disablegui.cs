/// <summary>
/// Every frame, hides this object's GUITexture while Onar.te is true and shows it while Onar.te is
/// false.
/// </summary>
[System.Serializable]
public class Disablegui : UnityEngine.MonoBehaviour {
	 private UnityEngine.GUITexture gui;

	// Use this for initialization
	public virtual void  Start (){
		gui = (UnityEngine.GUITexture) GetComponent(typeof(UnityEngine.GUITexture));
	}
	public virtual void  Update (){
	bool flag = true;
	    if (Onar.te == flag)
	       gui.enabled = false;
	    if (Onar.te == false)
	       gui.enabled = true;
	}
	public virtual void Main () {}
}
