/*
 * Clicking refunds one ability point from Strength, but only while AP differs from APmax and
 * Strength is not zero. The energy bar shows (Strength + Basestrenght) / 100, so a Strength of 10
 * with a Basestrenght of 20 gives 0.3, which becomes 0.29 after a click.
 */
using System;
using UnityEngine;

[Serializable]
public class Strengthless : MonoBehaviour
{
	public GameObject energyBar;

	public virtual void Start()
	{
		((UISprite)energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Strength + Abilitypoint.Basestrenght) / 100f;
	}

	public virtual void OnClick()
	{
		float fillAmount = 100f;
		if (Abilitypoint.APmax != Abilitypoint.AP && Abilitypoint.Strength != 0)
		{
			Abilitypoint.AP++;
			((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text = Abilitypoint.AP.ToString();
			Abilitypoint.Strength -= 1;
			((UISprite)energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Strength + Abilitypoint.Basestrenght) / fillAmount;
		}
	}
}
