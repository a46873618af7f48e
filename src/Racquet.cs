/*
 * Keeps the chosen racquet as a static index from 1 to 9, saved under the PlayerPrefs key
 * "Racquet". Each click steps the index, wrapping from 9 back to 1. Change then swaps the racquet
 * texture, writes the matching power and accuracy into Abilitypoint.Racpow and
 * Abilitypoint.Racacc, redraws the two bars and saves the index. Awake only restores the index;
 * the texture and stats are applied when Change runs.
 */
using UnityEngine;

public class Racquet : MonoBehaviour
{
    /// <summary>
    /// Static, so it persists across scene loads and is read by Racchettascelta.Awake; 1 is used
    /// until a saved value is loaded.
    /// </summary>
    public static int racquet = 1;
    /// <summary>
    /// Set in the Inspector; both bar objects must carry a UISprite, or Change throws when it sets
    /// fillAmount.
    /// </summary>
    public GameObject energyBarracpow;
    public GameObject energyBarracacc;

    public virtual void Awake()
    {
        // With no saved key, the static keeps whatever value it already holds.
        if (PlayerPrefs.HasKey("Racquet"))
        {
            racquet = PlayerPrefs.GetInt("Racquet");
        }
    }

    // When you click, increment of one the variable racquet

    public virtual void OnClick()
    {
        racquet = racquet + 1;

        // Nine is the maximum count, when you pass 9 reset the counter to 1

        if (racquet == 10)
        {
            racquet = 1;
        }

        // call to change racquet function

        Change();
    }

    /// <summary>
    /// Only the first object found with the "polysurface" tag is retextured here, while
    /// Racchettascelta retextures every one. Each bar shows its stat over 100, so a stat of 100
    /// fills the bar completely.
    /// </summary>
    public virtual void Change()
    {
     
        if (racquet == 1)
        {
            // Change the material color of the racquet

            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_yellow")));
            // Index 1 gives equal power and accuracy of 10.
            Abilitypoint.Racpow = 10;
            Abilitypoint.Racacc = 10;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        if (racquet == 2)
        {
            // Change the material color of the racquet
            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_green")));
            // Index 2 trades accuracy for power (15/5), and index 3 mirrors it (5/15).
            Abilitypoint.Racpow = 15;
            Abilitypoint.Racacc = 5;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        if (racquet == 3)
        {
            // Change the material color of the racquet
            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_pink")));
            Abilitypoint.Racpow = 5;
            Abilitypoint.Racacc = 15;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        if (racquet == 4)
        {
            // Change the material color of the racquet
            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_purple")));
            // Indices 4 and 5 mirror each other at 30/20 and 20/30, as do 6 and 7 at 60/40 and
            // 40/60.
            Abilitypoint.Racpow = 30;
            Abilitypoint.Racacc = 20;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        if (racquet == 5)
        {
            // Change the material color of the racquet
            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_red")));
            Abilitypoint.Racpow = 20;
            Abilitypoint.Racacc = 30;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        if (racquet == 6)
        {
            // Change the material color of the racquet
            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_ocean")));
            Abilitypoint.Racpow = 60;
            Abilitypoint.Racacc = 40;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        if (racquet == 7)
        {
            // Change the material color of the racquet
            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_blue")));
            Abilitypoint.Racpow = 40;
            Abilitypoint.Racacc = 60;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        if (racquet == 8)
        {
            // Change the material color of the racquet
            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_white")));
            // Index 8 gives 80/70 and index 9 gives 100/100, a full bar for both.
            Abilitypoint.Racpow = 80;
            Abilitypoint.Racacc = 70;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        if (racquet == 9)
        {
            // Change the material color of the racquet
            GameObject.FindGameObjectWithTag("polysurface").renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_black")));
            Abilitypoint.Racpow = 100;
            Abilitypoint.Racacc = 100;
            ((UISprite)energyBarracpow.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racpow / 100;
            ((UISprite)energyBarracacc.GetComponent(typeof(UISprite))).fillAmount = Abilitypoint.Racacc / 100;
        }

        // Saved on every call, even for an index that matches no branch, so the next Racquet.Awake
        // restores it; PlayerPrefs may only reach disk on PlayerPrefs.Save or a normal quit.
        PlayerPrefs.SetInt("Racquet", racquet);
    }
}
