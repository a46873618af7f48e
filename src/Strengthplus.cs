/*
 * Raises Strength by spending ability points on click and draws Strength plus Basestrenght on
 * energyBar, where a total of 100 fills the bar.
 */
using System;

[Serializable]
public class Strengthplus : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject energyBar;
	
	public virtual void Start()
	{
		((UISprite) energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100f;
	}
	
	public virtual void OnClick()
	{
		// Needs at least one point and Strength at most 99, so clicks stop raising Strength once
		// it reaches 100.
		if (Abilitypoint.AP >= 1 && !(Abilitypoint.Strength > 99))
		{
			Abilitypoint.AP += -1;
			((UILabel) UnityEngine.GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text = Abilitypoint.AP.ToString();
			Abilitypoint.Strength += 1;
			((UISprite) energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100;
		}
	}
}
