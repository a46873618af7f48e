/// <summary>
/// Keeps one opponent character. In Awake it loads Player.player from PlayerPrefs, using 1 when
/// unset, and destroys every Male01-tagged object except the one named for
/// Magliaopponent.randomcharacter, taken from the male set for player 1 or the female set for
/// player 2.
/// </summary>
[System.Serializable]
public class Destroyopponent : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject[] Male01;

	public virtual void Awake (){
		// Sets the shared Player.player, which Destroyplayer also sets from the same key.
		if (UnityEngine.PlayerPrefs.HasKey("Player")) 
		    {Player.player = UnityEngine.PlayerPrefs.GetInt("Player");
		    }else{Player.player = 1;}
		Male01 =  UnityEngine.GameObject.FindGameObjectsWithTag("Male01");
		// Example: player 2 with randomcharacter 3 leaves only Female 2o. A randomcharacter
		// outside 1 to 5, or a player other than 1 or 2, destroys nothing, so every candidate
		// stays.
		for (int i = 0; i < Male01.Length; i++)
		    {
		        if (Player.player==1)
		            {
		            if (Magliaopponent.randomcharacter == 1 && Male01[i].gameObject.name != "Maleo") UnityEngine.Object.Destroy(Male01[i]);
		            if (Magliaopponent.randomcharacter == 2 && Male01[i].gameObject.name != "Male 1o") UnityEngine.Object.Destroy(Male01[i]);
		            if (Magliaopponent.randomcharacter == 3 && Male01[i].gameObject.name != "Male 2o") UnityEngine.Object.Destroy(Male01[i]);
		            if (Magliaopponent.randomcharacter == 4 && Male01[i].gameObject.name != "Male 3o") UnityEngine.Object.Destroy(Male01[i]);
		            if (Magliaopponent.randomcharacter == 5 && Male01[i].gameObject.name != "Male 4o") UnityEngine.Object.Destroy(Male01[i]);
		            }
		        if (Player.player==2)
		            {
		            if (Magliaopponent.randomcharacter == 1 && Male01[i].gameObject.name != "Femaleo") UnityEngine.Object.Destroy(Male01[i]);
		            if (Magliaopponent.randomcharacter == 2 && Male01[i].gameObject.name != "Female 1o") UnityEngine.Object.Destroy(Male01[i]);
		            if (Magliaopponent.randomcharacter == 3 && Male01[i].gameObject.name != "Female 2o") UnityEngine.Object.Destroy(Male01[i]);
		            if (Magliaopponent.randomcharacter == 4 && Male01[i].gameObject.name != "Female 3o") UnityEngine.Object.Destroy(Male01[i]);
		            if (Magliaopponent.randomcharacter == 5 && Male01[i].gameObject.name != "Female 4o") UnityEngine.Object.Destroy(Male01[i]);
		            }
		    }
	}
	public virtual void Main () {}
}
