/*
 * While Charge1.tiro is false, turns this object toward target about the vertical axis only.
 */
using System;
using UnityEngine;

[Serializable]
public class Look1 : MonoBehaviour
{
	public GameObject target;

	[NonSerialized]
	public static int damping = 5;

	public virtual void LateUpdate()
	{
		if (!Charge1.tiro)
		{
			Vector3 vector = target.transform.position - transform.position;
			// Dropping the height difference keeps the object level. With damping 5 and 0.02 s
			// frames, it closes 10% of the angle per frame.
			vector.y = 0;
			Quaternion quaternion = Quaternion.LookRotation(vector);
			transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * damping);
		}
	}

	public virtual void Main()
	{
	}
}
