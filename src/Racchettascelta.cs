/*
 * Applies the saved racquet colour when the object loads, giving every object tagged "polysurface"
 * the texture from Resources that matches the static Racquet.racquet index, 1 to 9.
 */
using UnityEngine;

public class Racchettascelta : MonoBehaviour
{
    public GameObject[] racchette;

    public virtual void Awake()
    {
        // FindGameObjectsWithTag returns only active objects, so racquet models that are inactive
        // at Awake keep their texture.
        racchette = GameObject.FindGameObjectsWithTag("polysurface");

        // Every time Ouyaguin load, activate the correct color of the racquet

        for (int i = 0; (i < racchette.Length); i++)
        {
            // The index is read as it stands when this Awake runs; if Racquet.Awake has not yet
            // loaded it from PlayerPrefs this session, the default 1 (yellow) applies. A value
            // outside 1 to 9 leaves the texture unchanged.
            if (Racquet.racquet == 1)
            {
                // Reading renderer.material gives each renderer its own material instance, so only
                // these objects change.
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_yellow")));
            }
            if (Racquet.racquet == 2)
            {
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_green")));
            }
            if (Racquet.racquet == 3)
            {
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_pink")));
            }
            if (Racquet.racquet == 4)
            {
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_purple")));
            }
            if (Racquet.racquet == 5)
            {
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_red")));
            }
            if (Racquet.racquet == 6)
            {
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_ocean")));
            }
            if (Racquet.racquet == 7)
            {
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_blue")));
            }
            if (Racquet.racquet == 8)
            {
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_white")));
            }
            if (Racquet.racquet == 9)
            {
                racchette[i].renderer.material.mainTexture = ((Texture)(Resources.Load("tennis_racket_black")));
            }
        }
    }
}
