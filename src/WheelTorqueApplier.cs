/*
 * Every 0.1 seconds, while this component is enabled, sets the motor torque of both wheel
 * colliders to maxTorque.
 */
using System;

[Serializable]
public class WheelTorqueApplier : UnityEngine.MonoBehaviour
{
	public UnityEngine.WheelCollider WRRvehiculeDH;

	public UnityEngine.WheelCollider WRLvehiculeDH;

	public float maxTorque;

	public virtual new void Start()
	{
		InvokeRepeating("torque", 0, 0.1f);
	}

	public virtual new void torque()
	{
		// InvokeRepeating keeps calling even when the component is disabled, so this check is what
		// stops the updates; the last torque stays applied.
		if (enabled)
		{
			WRRvehiculeDH.motorTorque = maxTorque;
			WRLvehiculeDH.motorTorque = maxTorque;
		}
	}

	public virtual new void Main()
	{
	}
}
