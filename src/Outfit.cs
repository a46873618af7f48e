/*
 * Keeps a static outfit index from 1 to 5 that is loaded from and saved to PlayerPrefs under the
 * "Outfit" key, and retextures the active character model to match it. Awake restores the saved
 * index, and each OnClick advances it, saves it and calls Change. Change picks the model by
 * GameObject tag from Player.player and Player.character, then loads a texture by name with
 * Resources.Load and puts it on that model's material. Pause reads the same static index when it
 * reapplies these textures after swapping the model's material.
 */
using UnityEngine;

public class Outfit : MonoBehaviour {
	/// <summary>
	/// Shared by every instance and read by Pause; it starts at 1 when no saved value exists. Valid
	/// values are 1 to 5, since Change has a texture only for those.
	/// </summary>
	public static int outfit=1;
	/// <summary>
	/// Only restores the index and does not call Change, so the model keeps its current texture
	/// until a click or Pause reapplies it.
	/// </summary>
	public virtual void Awake () {
	// A missing key leaves the static value as it was, which is 1 on first run.
	if(PlayerPrefs.HasKey("Outfit"))
				outfit=PlayerPrefs.GetInt("Outfit");
		
	}
		
	/// <summary>
	/// Cycles the index and shows the result right away. The index is saved before Change runs, so
	/// the stored value is updated even if Change throws because a tagged model is not in the
	/// scene.
	/// </summary>
	public virtual void OnClick () {
		outfit++;
		// Wraps past the last outfit: from 5 the increment gives 6, which is reset to 1, so clicks
		// step 1, 2, 3, 4, 5, 1.
		if(outfit>=6)
			outfit=1;
		
		PlayerPrefs.SetInt("Outfit", outfit);
		
	
		Change();
		}
		

	
		/// <summary>
		/// Sets the texture for the current character from a table keyed by Player.player (1 or 2),
		/// Player.character (1 to 5) and outfit (1 to 5). Any other value matches no branch and
		/// leaves the texture unchanged. The ifs are independent, but each compares a single value,
		/// so at most one assignment runs.
		/// </summary>
		public virtual void Change () {
				// Player.player 1 uses models tagged "male" to "male4", one tag per character
				// number.
				if(Player.player==1){
				if(Player.character==1){
				// GameObject.FindWithTag returns null when no active object has the tag, so the
				// chosen character's model must be active in the scene for this line to succeed.
				// Resources.Load returns null for a name with no matching asset under a Resources
				// folder, and that null would clear the texture.
				if(outfit==1)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPWhite");
				if(outfit==2)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPgreenlight");
				if(outfit==3)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPskyblue");
				if(outfit==4)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPblue");
				if(outfit==5)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load ("WTPred");
				
				}
		
				if(Player.character==2){
				
				if(outfit==1)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 ocean");
				if(outfit==2)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 blue");
				if(outfit==3)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 green");
				if(outfit==4)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 yellow");
				if(outfit==5)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 red");
				}
				
				if(Player.character==3){
				if(outfit==1)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 orange");
				if(outfit==2)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 ocean");
				if(outfit==3)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 yellow");
				if(outfit==4)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 green");
				if(outfit==5)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 2 violet");
				}
		
				if(Player.character==4){
				if(outfit==1)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3");
				if(outfit==2)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3 green");
				if(outfit==3)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3 red");
				if(outfit==4)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3 ocean");
				if(outfit==5)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 3 blue");
				}
		
				// Character 5 reuses the texture names of character 2, in a different order per
				// outfit number.
				if(Player.character==5){
				if(outfit==1)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 green");
				if(outfit==2)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 yellow");
				if(outfit==3)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 blue");
				if(outfit==4)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 red");
				if(outfit==5)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load ("Male player 1 ocean");
				}
				}
				
			
				
				// Player.player 2 mirrors the block above with the "female" tags and their own
				// textures. Pause.changefemale holds the same table, so edits must be made in both
				// places.
				if(Player.player==2){
				if(Player.character==1){
				if(outfit==1)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPblue");
				if(outfit==2)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPgrey");
				if(outfit==3)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPorange");
				if(outfit==4)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPviolet");
				if(outfit==5)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load ("WTFPyellow");
				}
		
				if(Player.character==2){
				
				if(outfit==1)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 ocean");
				if(outfit==2)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 yellow");
				if(outfit==3)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 pink");
				if(outfit==4)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 green");
				if(outfit==5)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 blue");
				}
				
				if(Player.character==3){
				
				if(outfit==1)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 yellow");
				if(outfit==2)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 violet");
				if(outfit==3)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 orange");
				if(outfit==4)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 blue");
				if(outfit==5)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 2 green");
				}
		
				if(Player.character==4){
				
				if(outfit==1)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 green");
				if(outfit==2)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 ocean");
				if(outfit==3)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 blue");
				if(outfit==4)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 pink");
				if(outfit==5)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 3 violet");
				}
		
				// As in the male block, character 5 loads the texture names of character 2 in
				// another order.
				if(Player.character==5){
				if(outfit==1)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 pink");
				if(outfit==2)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 blue");
				if(outfit==3)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 green");
				if(outfit==4)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 ocean");
				if(outfit==5)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load ("Female player 1 yellow");
				}
				}
			
			}
}
