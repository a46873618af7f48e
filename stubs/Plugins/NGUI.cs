// Stand-in for the NGUI widgets the scripts use (UILabel, UISprite, UITexture, UISlider,
// UICheckbox, NGUITools): components holding what a widget shows. NGUI's own delivery of OnClick
// to the touched widget is the host's Host.Click.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount = 1;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Shader shader;
}

public class UISlider : MonoBehaviour
{
    // With steps, the value snaps to one of numberOfSteps evenly spaced values from 0 to 1.
    public int numberOfSteps;
    float value = 1;
    public float sliderValue
    {
        get => value;
        set
        {
            float v = Mathf.Clamp01(value);
            this.value = numberOfSteps > 1 ? Mathf.Round(v * (numberOfSteps - 1)) / (numberOfSteps - 1) : v;
        }
    }
}

public class UICheckbox : MonoBehaviour
{
    public bool startsChecked = true;
    public bool isChecked;

    void Start() => isChecked = startsChecked;

    // A click toggles the box.
    void OnClick()
    {
        if (enabled) isChecked = !isChecked;
    }
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }
}
