/*
 * Turns this object smoothly toward the static target, which all instances share and which must be
 * assigned before LateUpdate runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Look : MonoBehaviour
{
	[NonSerialized]
	public static GameObject target;

	public bool smooth;

	[NonSerialized]
	public static float damping = 1.5f;

	public Look()
	{
		smooth = true;
	}

	public virtual void LateUpdate()
	{
		if (smooth)
		{
			Quaternion quaternion = Quaternion.LookRotation(target.transform.position - transform.position);
			// Each frame covers a fraction deltaTime×damping of the remaining angle, about 3% at
			// 0.02 s and 1.5, so turning slows as it nears the target.
			transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, Time.deltaTime * damping);
		}
	}

	public virtual void Start()
	{
		damping = 1.5f;
		// Freezing rigidbody rotation stops physics from fighting the scripted turn.
		if ((bool)rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}

	public virtual void Main()
	{
	}
}
