/*
 * Picks an opponent look that differs from the player's stored character, then applies its
 * textures. Awake loads Player.character from PlayerPrefs. Unless stoprandom is set, it draws
 * randomcharacter, randommaglia and randomracchetta into static fields, then retextures every
 * racket object. Start then textures the one opponent model chosen by Player.player and
 * randomcharacter. The draws are static and Start sets stoprandom, so later instances of this
 * component, such as after a scene reload, reuse the same opponent, outfit and racket instead of
 * drawing again. The character and outfit index to texture table is the same one Magliascelta
 * uses.
 */
using System;
using UnityEngine;

[Serializable]
public class Magliaopponent : MonoBehaviour
{
	/// <summary>
	/// Stays false until the first Start finishes. Once it is true, Awake skips the draws, and
	/// because statics outlive scene loads the opponent keeps its look for the rest of the run.
	/// </summary>
	[NonSerialized]
	public static bool stoprandom;

	/// <summary>
	/// Opponent character index, 1 to 5 after the wrap in Awake when the stored character is 1 to
	/// 5; it picks which opponent model tag Start retextures.
	/// </summary>
	[NonSerialized]
	public static int randomcharacter;

	/// <summary>
	/// Outfit index from 1 to 5, because the integer Random.Range excludes its upper bound of 6.
	/// </summary>
	[NonSerialized]
	public static int randommaglia;

	/// <summary>
	/// Racket index from 1 to 9; each value maps to exactly one racket texture in Awake.
	/// </summary>
	[NonSerialized]
	public static int randomracchetta;

	/// <summary>
	/// Filled in Awake with every object tagged polysurface0, so any array set in the Inspector is
	/// replaced at startup.
	/// </summary>
	public GameObject[] racchetteopponent;

	/// <summary>
	/// Runs before Start, so the draws made here are ready when Start chooses the opponent model.
	/// </summary>
	public virtual void Awake () {
		// Falls back to character 1 when nothing has been saved, so the opponent calculation below
		// always has a base value.
		if(PlayerPrefs.HasKey("Character"))
			Player.character = PlayerPrefs.GetInt("Character");
		else
			Player.character = 1;

		if(!stoprandom)
		{
			// Integer Random.Range excludes the max, so this adds 1 to 4, which keeps the opponent
			// off the player's own index. Example: character 4 plus a draw of 3 gives 7, which the
			// wrap below turns into 2.
			Magliaopponent.randomcharacter = Player.character + UnityEngine.Random.Range(1,5);

			// Wraps 6 to 9 back to 1 to 4, so a stored character of 1 to 5 always gives 1 to 5.
			// Example: character 5 plus 4 gives 9, which becomes 4. A stored value outside 1 to 5
			// can leave an index that no branch in Start matches, and then no opponent model is
			// retextured.
			if(randomcharacter >= 6)
				Magliaopponent.randomcharacter = randomcharacter - 5;

			Magliaopponent.randommaglia = UnityEngine.Random.Range(1,6);
			// An exclusive bound of 10 gives values 1 to 9, one per racket texture below.
			Magliaopponent.randomracchetta = UnityEngine.Random.Range(1,10);
		}

		// Every object with this tag gets the same racket texture. If nothing has the tag, the
		// array is empty and the loop does nothing.
		racchetteopponent = GameObject.FindGameObjectsWithTag("polysurface0");

		for(int i = 0; i < racchetteopponent.Length; i++)
		{
			// The index matches at most one of the nine checks; each one loads its texture by name
			// from a Resources folder and assigns it to that object's material.
			if(randomracchetta == 1)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_yellow");

			if(randomracchetta == 2)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_green");

			if(randomracchetta == 3)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_pink");

			if(randomracchetta == 4)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_purple");

			if(randomracchetta == 5)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_red");

			if(randomracchetta == 6)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_ocean");

			if(randomracchetta == 7)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_blue");

			if(randomracchetta == 8)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_white");
				
			if(randomracchetta == 9)
				racchetteopponent[i].renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_black");
		}
	}

	/// <summary>
	/// Uses the draws from Awake: Player.player selects which set of opponent tags applies, and
	/// randomcharacter selects the model within that set.
	/// </summary>
	public virtual void Start()
	{
		// Opponent tags are Magliascelta's player tags with an o suffix, so the opponent model is
		// a separate object from the player's own.
		if(Player.player == 1)
		{
			if(randomcharacter == 1)
			{
				// Each matching check calls FindWithTag, which needs an active object with that
				// tag; otherwise the renderer access fails.
				if(randommaglia == 1)
					GameObject.FindWithTag("maleo").renderer.material.mainTexture = (Texture)Resources.Load("WTPWhite");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("maleo").renderer.material.mainTexture = (Texture)Resources.Load("WTPgreenlight");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("maleo").renderer.material.mainTexture = (Texture)Resources.Load("WTPskyblue");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("maleo").renderer.material.mainTexture = (Texture)Resources.Load("WTPblue");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("maleo").renderer.material.mainTexture = (Texture)Resources.Load("WTPred");
			}
			
			if(randomcharacter == 2)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("male1o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 ocean");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("male1o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 blue");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("male1o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 green");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("male1o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 yellow");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("male1o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 red");
			}
			
			if(randomcharacter == 3)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("male2o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 orange");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("male2o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 ocean");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("male2o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 yellow");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("male2o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 green");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("male2o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 2 violet");
			}
			
			if(randomcharacter == 4)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("male3o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("male3o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3 green");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("male3o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3 red");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("male3o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3 ocean");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("male3o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 3 blue");
			}
			
			// Index 5 reuses the Male player 1 texture set on the male4o object, in a different
			// color order from index 2.
			if(randomcharacter == 5)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("male4o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 green");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("male4o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 yellow");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("male4o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 blue");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("male4o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 red");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("male4o").renderer.material.mainTexture = (Texture)Resources.Load("Male player 1 ocean");
			}
		}

		// A Player.player value other than 1 or 2 leaves every opponent model untouched, though
		// stoprandom is still set below.
		if(Player.player == 2)
		{
			if(randomcharacter == 1)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("femaleo").renderer.material.mainTexture = (Texture)Resources.Load("WTFPblue");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("femaleo").renderer.material.mainTexture = (Texture)Resources.Load("WTFPgrey");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("femaleo").renderer.material.mainTexture = (Texture)Resources.Load("WTFPorange");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("femaleo").renderer.material.mainTexture = (Texture)Resources.Load("WTFPviolet");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("femaleo").renderer.material.mainTexture = (Texture)Resources.Load("WTFPyellow");
			}
			
			if(randomcharacter == 2)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("female1o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 ocean");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("female1o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 yellow");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("female1o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 pink");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("female1o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 green");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("female1o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 blue");
			}
			
			if(randomcharacter == 3)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("female2o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 yellow");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("female2o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 violet");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("female2o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 orange");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("female2o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 blue");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("female2o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 2 green");
			}
			
			if(randomcharacter == 4)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("female3o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 green");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("female3o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 ocean");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("female3o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 blue");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("female3o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 pink");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("female3o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 3 violet");
			}
			
			// As in the male branch, index 5 reuses the Female player 1 textures, here on female4o
			// and in another order.
			if(randomcharacter == 5)
			{
				if(randommaglia == 1)
					GameObject.FindWithTag("female4o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 pink");
				
				if(randommaglia == 2)
					GameObject.FindWithTag("female4o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 blue");
				
				if(randommaglia == 3)
					GameObject.FindWithTag("female4o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 green");
				
				if(randommaglia == 4)
					GameObject.FindWithTag("female4o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 ocean");
				
				if(randommaglia == 5)
					GameObject.FindWithTag("female4o").renderer.material.mainTexture = (Texture)Resources.Load("Female player 1 yellow");
			}
		}

		// Set only at the end of the first Start, so every Awake that runs before this still draws
		// new values; from here on the three statics are frozen.
		stoprandom = true;
	}
}
