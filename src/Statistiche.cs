/*
 * Counts serve and rally events for one player. Each counter method increments its field and then
 * calls printstats, which rewrites all five tagged UILabels, so every tag must exist in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Statistiche : MonoBehaviour
{
	public int aces;
	/// <summary>
	/// Kept as float so the first-serve percentage is computed in floating point rather than with
	/// integer division.
	/// </summary>
	public float primaservizio;
	public float secondaservizio;
	public int doppiofallo;
	public int winner;
	public int unferror;

	public Statistiche()
	{
	}

	public virtual void ace()
	{
		aces++;
		printstats();
	}

	public virtual void prima()
	{
		primaservizio += 1;
		printstats();
	}

	public virtual void seconda()
	{
		secondaservizio += 1;
		printstats();
	}

	public virtual void doppio()
	{
		doppiofallo++;
		printstats();
	}

	public virtual void vincente()
	{
		winner++;
		printstats();
	}

	public virtual void errore()
	{
		unferror++;
		printstats();
	}

	/// <summary>
	/// First-serve percentage is prima / max(prima+seconda, 1) * 100, rounded to whole digits.
	/// Example: 3 first and 1 second gives 75%, and no serves gives 0% instead of dividing by zero.
	/// </summary>
	public virtual void printstats()
	{
		((UILabel)GameObject.FindGameObjectWithTag("acenum").GetComponent(typeof(UILabel))).text = aces.ToString();
		((UILabel)GameObject.FindGameObjectWithTag("firstservenum").GetComponent(typeof(UILabel))).text = (primaservizio / System.Math.Max(primaservizio + secondaservizio, 1) * 100).ToString("0") + "%";
		((UILabel)GameObject.FindGameObjectWithTag("doublenum").GetComponent(typeof(UILabel))).text = doppiofallo.ToString();
		((UILabel)GameObject.FindGameObjectWithTag("winnernum").GetComponent(typeof(UILabel))).text = winner.ToString();
		((UILabel)GameObject.FindGameObjectWithTag("errorsnum").GetComponent(typeof(UILabel))).text = unferror.ToString();
	}

	public virtual void Main()
	{
	}
}
