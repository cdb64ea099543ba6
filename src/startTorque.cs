/*
 * At start, disables the WheelTorqueApplier on the objects tagged GB, GH, DB and DH, so their
 * timed updates stop setting motor torque.
 */
using System;

[Serializable]
public class startTorque : UnityEngine.MonoBehaviour
{
	public virtual new void Start()
	{
		// FindWithTag returns null when no active object has the tag, so all four tags must be
		// present at start.
		UnityEngine.GameObject.FindWithTag("GB").GetComponent<WheelTorqueApplier>().enabled = false;
		UnityEngine.GameObject.FindWithTag("GH").GetComponent<WheelTorqueApplier>().enabled = false;
		UnityEngine.GameObject.FindWithTag("DB").GetComponent<WheelTorqueApplier>().enabled = false;
		UnityEngine.GameObject.FindWithTag("DH").GetComponent<WheelTorqueApplier>().enabled = false;
	}

	public virtual new void Main()
	{
	}
}
