/*
 * Minus button for speed: each click returns one point to the ability pool, lowers Speed by one,
 * and redraws the point label and the bar.
 */
using System;
using UnityEngine;

[Serializable]
public class Speedless : MonoBehaviour
{
	public GameObject energyBar;

	public virtual void Start()
	{
		((UISprite)this.energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Speed + Abilitypoint.Basespeed) / 100;
	}

	public virtual void OnClick()
	{
		// Refuses when the pool is already full or Speed is 0; for example, AP 3 of 5 with Speed 2
		// becomes AP 4 with Speed 1.
		if (Abilitypoint.APmax != Abilitypoint.AP && Abilitypoint.Speed != 0)
		{
			Abilitypoint.AP++;
			((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text = Abilitypoint.AP.ToString();
			Abilitypoint.Speed -= 1;
			((UISprite)this.energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Speed + Abilitypoint.Basespeed) / 100;
		}
	}

	public virtual void Main()
	{
	}
}
