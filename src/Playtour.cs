/*
 * Fades a group of menu GUITextures (Tour, Exhibition, Game, Arrow1pl) away when this object's own
 * texture is tapped, and fades them back when the static fadingout flag is raised. Update calls
 * select every frame and then checks for taps, while select advances whichever fade flag is up.
 * Both fades move alpha by Time.deltaTime / 2, which is half an alpha unit per second: from 0.5
 * that takes about one second, roughly 60 frames at 60 fps. Each named object must exist in the
 * scene, or GameObject.Find returns null and the access throws.
 */
using UnityEngine;

public class Playtour : MonoBehaviour
{
    private GUITexture gui;

    /// <summary>
    /// Static, so every Playtour instance shares it; a tap raises it and select clears it once
    /// Tour's alpha reaches 0.
    /// </summary>
    public static bool fadingin;
    public static bool fadingout;

    public virtual void Start()
    {
        gui = (GUITexture)GetComponent(typeof(GUITexture));
    }

    public virtual void Update()
    {
        bool y = true;

        // select runs before the tap check, so a tap that raises fadingin starts the fade on the
        // next frame.
        select();

        // Taps count only while Tour is enabled and back at 0.5 alpha, so touches during either
        // fade are ignored.
        if (GameObject.Find("Tour").guiTexture.color.a >= .5f)
        {
            if (GameObject.Find("Tour").guiTexture.enabled == y)
            {
                if (Input.touchCount > 0)
                {
                    int i = 0;
                    while (i < Input.touchCount)
                    {
                        Touch myTouch = Input.GetTouch(i);
                        // Only a finger lifting inside this object's own GUITexture counts;
                        // several such touches in one frame just raise the same flag.
                        if (myTouch.phase == TouchPhase.Ended && guiTexture.HitTest(myTouch.position))
                        {
                            fadingin = true;
                        }
                        i++;
                    }
                }
            }
        }
    }

    public virtual void select()
    {
        bool y = true;

        if (fadingin == y)
        {
            int x = 0;
            // Zeroing blue tints this button while the group fades away; the fade-back path sets
            // blue to 0.5.
            Color temp = guiTexture.color;
            temp.b = x;
            guiTexture.color = temp;

            // Alpha is not clamped, so the last step can dip below 0 before the check below
            // catches it.
            float tour = GameObject.Find("Tour").guiTexture.color.a - Time.deltaTime / 2;
            Color temp2 = GameObject.Find("Tour").guiTexture.color;
            temp2.a = tour;
            GameObject.Find("Tour").guiTexture.color = temp2;

            float exhibition = GameObject.Find("Exhibition").guiTexture.color.a - Time.deltaTime / 2;
            Color temp3 = GameObject.Find("Exhibition").guiTexture.color;
            temp3.a = exhibition;
            GameObject.Find("Exhibition").guiTexture.color = temp3;

            float game = GameObject.Find("Game").guiTexture.color.a - Time.deltaTime / 2;
            Color temp4 = GameObject.Find("Game").guiTexture.color;
            temp4.a = game;
            GameObject.Find("Game").guiTexture.color = temp4;

            float arrow = GameObject.Find("Arrow1pl").guiTexture.color.a - Time.deltaTime / 2;
            Color temp5 = GameObject.Find("Arrow1pl").guiTexture.color;
            temp5.a = arrow;
            GameObject.Find("Arrow1pl").guiTexture.color = temp5;

            // Tour's alpha alone decides when the fade ends, and all four objects are disabled
            // together.
            if (GameObject.Find("Tour").guiTexture.color.a <= 0)
            {
                GameObject.Find("Tour").guiTexture.enabled = false;
                GameObject.Find("Exhibition").guiTexture.enabled = false;
                GameObject.Find("Game").guiTexture.enabled = false;
                GameObject.Find("Arrow1pl").guiTexture.enabled = false;
                fadingin = false;
            }
        }

        if (fadingout == y)
        {
            float x1 = .5f;
            Color temp6 = guiTexture.color;
            temp6.b = x1;
            guiTexture.color = temp6;



            // Arrow1pl is neither re-enabled nor faded on this path.
            GameObject.Find("Tour").guiTexture.enabled = true;
            GameObject.Find("Exhibition").guiTexture.enabled = true;
            GameObject.Find("Game").guiTexture.enabled = true;

            float tour1 = GameObject.Find("Tour").guiTexture.color.a + Time.deltaTime / 2;
            Color temp7 = GameObject.Find("Tour").guiTexture.color;
            temp7.a = tour1;
            GameObject.Find("Tour").guiTexture.color = temp7;

            float exhibition1 = GameObject.Find("Exhibition").guiTexture.color.a + Time.deltaTime / 2;
            Color temp8 = GameObject.Find("Exhibition").guiTexture.color;
            temp8.a = exhibition1;
            GameObject.Find("Exhibition").guiTexture.color = temp8;

            float game1 = GameObject.Find("Game").guiTexture.color.a + Time.deltaTime / 2;
            Color temp9 = GameObject.Find("Game").guiTexture.color;
            temp9.a = game1;
            GameObject.Find("Game").guiTexture.color = temp9;


            // Stopping at 0.5 matches the threshold Update uses to accept taps again.
            if (GameObject.Find("Tour").guiTexture.color.a >= .5f)
            {
                fadingout = false;
            }
        }
    }
}
