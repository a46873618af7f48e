/*
 * Lets the player cycle through five body types for each of two genders, shows the chosen one, and
 * sets three base stats and their fill bars to match. Awake gathers the switchable models once.
 * Change then reads the saved gender and body type from PlayerPrefs, activates the one model whose
 * name matches, asks the outfit and racquet buttons to refresh, and writes the base stats. Start
 * runs Change, then sets the stats and bars again 0.1 s later. OnClick steps to the next body
 * type, saves it, and calls Change, so PlayerPrefs and the two static fields end up holding the
 * same choice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{

    /// <summary>
    /// Static, so the choice is shared by every Player instance and kept across scene loads. It is
    /// overwritten by PlayerPrefs "Player" whenever Change finds that key; only 1 and 2 have any
    /// effect.
    /// </summary>
    [NonSerialized]
    public static int player = 1; // 1 maschio , 2 femmina

    /// <summary>
    /// Body type within the chosen gender, 1 to 5; also static and reloaded from PlayerPrefs
    /// "Character" in Change. A value outside 1..5 makes Change hide every model and leaves the
    /// base stats and bars untouched.
    /// </summary>
    [NonSerialized]
    public static int character = 1;

    /// <summary>
    /// Sprites whose UISprite fillAmount shows each stat as its earned points plus the body type's
    /// base, divided by 100.
    /// </summary>
    public GameObject energyBarstrenght;
    public GameObject energyBaraccuracy;
    public GameObject energyBarspeed;

    /// <summary>
    /// Filled in Awake with every active object tagged "characters"; Change shows or hides entries
    /// by matching their names.
    /// </summary>
    public GameObject[] characters;

    public GameObject Male;
    public GameObject Male1;
    public GameObject Male2;
    public GameObject Male3;
    public GameObject Male4;

    public GameObject Female;
    public GameObject Female1;
    public GameObject Female2;
    public GameObject Female3;
    public GameObject Female4;

    public GameObject pannelloprefab;

    /// <summary>
    /// Runs before Start, so the array is ready when Start's first Change loops over it.
    /// FindGameObjectsWithTag returns only active objects, so every switchable model must start
    /// active in the scene.
    /// </summary>
    public void Awake()
    {
        characters = GameObject.FindGameObjectsWithTag("characters");
    }

    /// <summary>
    /// Unity runs this as a coroutine because it returns IEnumerator; the code after the yield
    /// executes one wait later, not in the same frame.
    /// </summary>
    public IEnumerator Start()
    {
        // Loads the saved choice, picks the model and sets the bars immediately.
        Change();

        // After the delay, the same base table is applied again, so the bars reflect Strength,
        // Accuracy and Speed as they stand 0.1 s after start.
        yield return new WaitForSeconds(.1f);

        // Both genders use the same five base sets, listed as strength, accuracy, speed: 1 →
        // 20/20/20, 2 → 10/30/20, 3 → 40/10/10, 4 → 20/30/10, 5 → 20/10/30. Each set adds up to
        // 60.
        if (player == 1)
        {
            if (character == 1)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 20;
                Abilitypoint.Basespeed = 20;
                // The bar's fill is the earned points plus the base, over 100; for body type 3 a
                // Strength of 5 gives (5 + 40) / 100.
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 2)
            {
                Abilitypoint.Basestrenght = 10;
                Abilitypoint.Baseaccuracy = 30;
                Abilitypoint.Basespeed = 20;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 3)
            {
                Abilitypoint.Basestrenght = 40;
                Abilitypoint.Baseaccuracy = 10;
                Abilitypoint.Basespeed = 10;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 4)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 30;
                Abilitypoint.Basespeed = 10;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 5)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 10;
                Abilitypoint.Basespeed = 30;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }


        }
        // Mirrors the gender-1 table exactly; only the value of player differs.
        if (player == 2)
        {

            if (character == 1)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 20;
                Abilitypoint.Basespeed = 20;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 2)
            {
                Abilitypoint.Basestrenght = 10;
                Abilitypoint.Baseaccuracy = 30;
                Abilitypoint.Basespeed = 20;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 3)
            {
                Abilitypoint.Basestrenght = 40;
                Abilitypoint.Baseaccuracy = 10;
                Abilitypoint.Basespeed = 10;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 4)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 30;
                Abilitypoint.Basespeed = 10;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 5)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 10;
                Abilitypoint.Basespeed = 30;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
        }
    }

    /// <summary>
    /// Advances to the next body type and keeps the current gender. The order matters: the new
    /// value must be saved before Change runs, because Change reloads both fields from PlayerPrefs.
    /// </summary>
    public IEnumerator OnClick()
    {
        // Wraps after the fifth body type, for example 5 → 6 → 1. Only an exact 6 resets.
        character++;
        if (character == 6)
            character = 1;

        // Both keys are written, so the next Change, even in a later session, restores this choice
        // rather than an older one.
        PlayerPrefs.SetInt("Player", player);
        PlayerPrefs.SetInt("Character", character);

        // Waits one frame before refreshing the visible model and the bars.
        yield return null;


        // Re-reads the values just saved. Those values equal the static fields, so this applies
        // the new body type.
        Change();
    }

    /// <summary>
    /// Central refresh, called from Start and OnClick. It syncs the static fields from PlayerPrefs,
    /// toggles models, triggers the outfit and racquet refresh, and then updates the stats. Missing
    /// keys leave the current static values in place, so the defaults of 1 and 1 apply on first
    /// run.
    /// </summary>
    public void Change()
    {
        // HasKey guards against GetInt's default of 0, which would match no branch and hide every
        // model.
        if (PlayerPrefs.HasKey("Player"))
            player = PlayerPrefs.GetInt("Player");

        if (PlayerPrefs.HasKey("Character"))
            character = PlayerPrefs.GetInt("Character");

        // Each object in the array is set active only if its name equals the target for the
        // current choice; every other object is set inactive. The result is that at most one model
        // is shown. If no name matches, every model is hidden.
        for (int i = 0; i < characters.Length; i++)
        {
            // For gender 1 the target name is "Male" for body type 1 and "Male" followed by one
            // less than the body type for 2–5. For example, body type 4 selects "Male3".
            if (player == 1)
            {
                if (character == 1)
                {
                    // Exact, case-sensitive string comparison against the GameObject name; a
                    // renamed model in the scene is simply hidden.
                    if (characters[i].name != "Male")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }
                if (character == 2)
                {
                    if (characters[i].name != "Male1")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }

                if (character == 3)
                {
                    if (characters[i].name != "Male2")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }

                if (character == 4)
                {
                    if (characters[i].name != "Male3")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }

                if (character == 5)
                {
                    if (characters[i].name != "Male4")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }

            }

            // Same name scheme with "Female": body type 1 selects "Female" and body type 5 selects
            // "Female4".
            if (player == 2)
            {
                if (character == 1)
                {
                    if (characters[i].name != "Female")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }
                if (character == 2)
                {
                    if (characters[i].name != "Female1")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }

                if (character == 3)
                {
                    if (characters[i].name != "Female2")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }

                if (character == 4)
                {
                    if (characters[i].name != "Female3")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }

                if (character == 5)
                {
                    if (characters[i].name != "Female4")
                    {
                        characters[i].active = false;
                    }
                    else
                    {
                        characters[i].active = true;
                    }
                }
            }
        }

        // These run after the model swap, so the outfit and racquet components see the newly
        // active model. Each lookup expects exactly one object carrying the tag and the component.
        GameObject.FindWithTag("button change").GetComponent<Outfit>().Change();
        GameObject.FindWithTag("buttonracket").GetComponent<Racquet>().Change();

        // Sets the base stats from the table described in Start and redraws the three bars. This
        // is the same mapping Start applies after its delay.
        if (player == 1)
        {
            if (character == 1)
            {
                // The base values are written to Abilitypoint's static fields before the bars are
                // computed, because each fill reads them back.
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 20;
                Abilitypoint.Basespeed = 20;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 2)
            {
                Abilitypoint.Basestrenght = 10;
                Abilitypoint.Baseaccuracy = 30;
                Abilitypoint.Basespeed = 20;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 3)
            {
                Abilitypoint.Basestrenght = 40;
                Abilitypoint.Baseaccuracy = 10;
                Abilitypoint.Basespeed = 10;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 4)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 30;
                Abilitypoint.Basespeed = 10;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 5)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 10;
                Abilitypoint.Basespeed = 30;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }


        }
        // Gender-2 branch; its values are identical to gender 1, so a gender switch alone does not
        // change the bars.
        if (player == 2)
        {

            if (character == 1)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 20;
                Abilitypoint.Basespeed = 20;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 2)
            {
                Abilitypoint.Basestrenght = 10;
                Abilitypoint.Baseaccuracy = 30;
                Abilitypoint.Basespeed = 20;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 3)
            {
                Abilitypoint.Basestrenght = 40;
                Abilitypoint.Baseaccuracy = 10;
                Abilitypoint.Basespeed = 10;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 4)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 30;
                Abilitypoint.Basespeed = 10;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
            if (character == 5)
            {
                Abilitypoint.Basestrenght = 20;
                Abilitypoint.Baseaccuracy = 10;
                Abilitypoint.Basespeed = 30;
                energyBarstrenght.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100);
                energyBaraccuracy.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Accuracy + Abilitypoint.Baseaccuracy) / 100);
                energyBarspeed.GetComponent<UISprite>().fillAmount = ((Abilitypoint.Speed + Abilitypoint.Basespeed) / 100);
            }
        }
    }
}
