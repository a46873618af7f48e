/// <summary>
/// Keeps one player character. In Awake it loads Player.player and Player.character from
/// PlayerPrefs, each 1 when unset, and destroys every Male00-tagged object except the one named for
/// that character.
/// </summary>
[System.Serializable]
public class Destroyplayer : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject[] Male00;

	public virtual void Awake (){
		if (UnityEngine.PlayerPrefs.HasKey("Player")) 
		    {Player.player = UnityEngine.PlayerPrefs.GetInt("Player");
		    }else{Player.player = 1;}
		// Character picks a name within the set that Player.player selects: 1 gives the name with
		// no number, and 2 to 5 give suffixes 1 to 4.
		if (UnityEngine.PlayerPrefs.HasKey("Character")) 
		    {Player.character = UnityEngine.PlayerPrefs.GetInt("Character");
		    }else{Player.character = 1;}
		Male00 =  UnityEngine.GameObject.FindGameObjectsWithTag("Male00");
		// Example: player 1 with character 4 leaves only Male 3. A character outside 1 to 5, or a
		// player other than 1 or 2, destroys nothing.
		for (int i = 0; i < Male00.Length; i++)
		    {
		        if (Player.player==1)
		            {
		            if (Player.character == 1 && Male00[i].gameObject.name != "Male") UnityEngine.Object.Destroy(Male00[i]);
		            if (Player.character == 2 && Male00[i].gameObject.name != "Male 1") UnityEngine.Object.Destroy(Male00[i]);
		            if (Player.character == 3 && Male00[i].gameObject.name != "Male 2") UnityEngine.Object.Destroy(Male00[i]);
		            if (Player.character == 4 && Male00[i].gameObject.name != "Male 3") UnityEngine.Object.Destroy(Male00[i]);
		            if (Player.character == 5 && Male00[i].gameObject.name != "Male 4") UnityEngine.Object.Destroy(Male00[i]);
		            }
		        if (Player.player==2)
		            {
		            if (Player.character == 1 && Male00[i].gameObject.name != "Female") UnityEngine.Object.Destroy(Male00[i]);
		            if (Player.character == 2 && Male00[i].gameObject.name != "Female 1") UnityEngine.Object.Destroy(Male00[i]);
		            if (Player.character == 3 && Male00[i].gameObject.name != "Female 2") UnityEngine.Object.Destroy(Male00[i]);
		            if (Player.character == 4 && Male00[i].gameObject.name != "Female 3") UnityEngine.Object.Destroy(Male00[i]);
		            if (Player.character == 5 && Male00[i].gameObject.name != "Female 4") UnityEngine.Object.Destroy(Male00[i]);
		            }
		    }
	}
	public virtual void Main () {}
}
