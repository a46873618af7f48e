/*
 * Sets this court collider's physic material to one of four assigned materials. Start picks it
 * from the static flags Grass.grass, Hardb.hardb, Hardg.hardg and Clay.clay. Update then follows
 * the static code in material.
 */
using System;
using UnityEngine;

[Serializable]
public class Materiale : MonoBehaviour
{
	public PhysicMaterial grassmaterial;

	public PhysicMaterial claymaterial;

	public PhysicMaterial hardbmaterial;

	public PhysicMaterial hardgmaterial;

	/// <summary>
	/// Codes are 1 grass, 2 hardb, 3 hardg and 4 clay. Any other value leaves the collider as it
	/// is.
	/// </summary>
	[NonSerialized]
	public static int material;

	[NonSerialized]
	public static int material1;

	public Materiale()
	{
	}

	public virtual void Start()
	{
		bool flag = true;
		// Each case needs exactly one flag to be set. With none or several set, the collider keeps
		// its default material.
		if (Grass.grass == flag && !Hardb.hardb && !Hardg.hardg && !Clay.clay)
		{
			collider.material = grassmaterial;
		}
		if (!Grass.grass && Hardb.hardb == flag && !Hardg.hardg && !Clay.clay)
		{
			collider.material = hardbmaterial;
		}
		if (!Grass.grass && !Hardb.hardb && Hardg.hardg == flag && !Clay.clay)
		{
			collider.material = hardgmaterial;
		}
		if (!Grass.grass && !Hardb.hardb && !Hardg.hardg && Clay.clay == flag)
		{
			collider.material = claymaterial;
		}
	}

	public virtual void Update()
	{
		// Comparing with material1 means a material is assigned only once per change of code, not
		// every frame.
		if (material1 != material)
		{
			if (material == 1)
			{
				collider.material = grassmaterial;
				material1 = material;
			}
			if (material == 2)
			{
				collider.material = hardbmaterial;
				material1 = material;
			}
			if (material == 3)
			{
				collider.material = hardgmaterial;
				material1 = material;
			}
			if (material == 4)
			{
				collider.material = claymaterial;
				material1 = material;
			}
		}
	}

	public virtual void Main()
	{
	}
}
