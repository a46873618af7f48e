/*
 * Applies the player's chosen outfit texture to the player's own character model when the object
 * wakes. Player.player picks between the male and female tag sets. Player.character (1 to 5) picks
 * the model within that set, and Outfit.outfit (1 to 5) picks the texture. All three are static
 * values set elsewhere and must be in place before this Awake runs. Any value outside those ranges
 * matches no branch and leaves the model's texture unchanged. Magliaopponent uses the same index
 * to texture table for the opponent's models.
 */
using System;
using UnityEngine;

[Serializable]
public class Magliascelta : MonoBehaviour
{
	/// <summary>
	/// Reads Player.character, which Magliaopponent.Awake reloads from PlayerPrefs. When both
	/// components are in one scene, Unity's Awake order decides which value this sees unless a
	/// script execution order is set.
	/// </summary>
	public virtual void Awake ()
	{
		// Player.player 1 uses the male tags (male, then male1 to male4), and 2 uses the matching
		// female tags; no other value applies anything.
		if(Player.player == 1)
		{
			// Only one character block can run, because Player.character holds a single value.
			if(Player.character == 1)
			{
				// The outfit checks are separate ifs, but outfit holds one value, so at most one
				// texture is loaded and assigned.
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load("WTPWhite");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load("WTPgreenlight");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load("WTPskyblue");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load("WTPblue");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("male").renderer.material.mainTexture = (Texture)Resources.Load("WTPred");
			}

			// Index 2 applies the Male player 1 texture set to the male1 object.
			if(Player.character == 2)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 ocean");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 blue");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 green");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 yellow");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("male1").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 red");
			}

			if(Player.character == 3)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 orange");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 ocean");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 yellow");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 green");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("male2").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 violet");
			}

			// Outfit 1 for this model loads the Male player 3 texture with no color suffix, while
			// outfits 2 to 5 load colored variants.
			if(Player.character == 4)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3 green");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3 red");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3 ocean");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("male3").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3 blue");
			}

			// Index 5 has no texture set of its own. It reuses the Male player 1 textures on male4
			// in a different order, so outfit 1 is green here but ocean for index 2.
			if(Player.character == 5)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 green");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 yellow");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 blue");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 red");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("male4").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 ocean");
			}
		}
		
		// Same five-by-five structure on the female tags, with the WTFP and Female player textures
		// in place of the male ones.
		if(Player.player == 2)
		{
			if(Player.character == 1)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPblue");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPgrey");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPorange");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPviolet");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPyellow");
			}
			
			// Index 2 applies the Female player 1 texture set to the female1 object.
			if(Player.character == 2)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 ocean");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 yellow");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 pink");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 green");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("female1").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 blue");
			}
			
			if(Player.character == 3)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 yellow");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 violet");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 orange");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 blue");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("female2").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 green");
			}
			
			if(Player.character == 4)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 green");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 ocean");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 blue");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 pink");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("female3").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 violet");
			}
			
			// Index 5 again reuses the Female player 1 textures, here on female4, with outfit 1 as
			// pink rather than ocean.
			if(Player.character == 5)
			{
				if(Outfit.outfit == 1)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 pink");

				if(Outfit.outfit == 2)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 blue");

				if(Outfit.outfit == 3)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 green");

				if(Outfit.outfit == 4)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 ocean");

				if(Outfit.outfit == 5)
					GameObject.FindWithTag("female4").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 yellow");
			}
		}
	}
}
