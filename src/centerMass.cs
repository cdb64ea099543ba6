/*
 * On start, finds this object's Rigidbody, stores it in rb, and moves its centre of mass to com.
 */
using System;

[Serializable]
public class centerMass : UnityEngine.MonoBehaviour
{
	public UnityEngine.Rigidbody rb;

	public UnityEngine.Vector3 com;

	public virtual new void Start()
	{
		rb = gameObject.GetComponent<UnityEngine.Rigidbody>();
		rb.centerOfMass = com;
	}

	public virtual new void Main()
	{
	}
}
