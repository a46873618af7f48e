/*
 * Plus button for speed: each click spends one ability point, raises Speed by one, and redraws the
 * point label and the bar.
 */
using System;
using UnityEngine;

[Serializable]
public class Speedplus : MonoBehaviour
{
	public GameObject energyBar;

	public virtual void Start()
	{
		((UISprite)this.energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Speed + Abilitypoint.Basespeed) / 100;
	}

	public virtual void OnClick()
	{
		// Needs a point to spend and stops Speed at 100; for example, Speed 99 with AP 1 becomes
		// Speed 100 with AP 0.
		if (Abilitypoint.AP >= 1 && !(Abilitypoint.Speed > 99))
		{
			Abilitypoint.AP--;
			((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text = Abilitypoint.AP.ToString();
			Abilitypoint.Speed += 1;
			((UISprite)this.energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Speed + Abilitypoint.Basespeed) / 100;
		}
	}

	public virtual void Main()
	{
	}
}
