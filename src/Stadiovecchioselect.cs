/*
 * Keeps this old-stadium object for tours 1, 7, 8 and 11 to 13 and destroys it during scene load
 * in tours 2 to 6, 9 and 10. Tours outside 1 to 13 also keep it.
 */
using System;
using UnityEngine;

[Serializable]
public class Stadiovecchioselect : MonoBehaviour
{

	public virtual void Awake()
	{
		if (Tour.tour == 2)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 3)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 4)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 5)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 6)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 9)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (Tour.tour == 10)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
