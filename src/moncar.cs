/*
 * Moves the object along its local X axis by maxSpeed every 0.02 seconds, starting at once.
 */
using System;

[Serializable]
public class moncar : UnityEngine.MonoBehaviour
{
	public float maxSpeed;

	public virtual new void Start()
	{
		InvokeRepeating("car", 0, 0.02f);
	}

	public virtual new void car()
	{
		transform.Translate(maxSpeed, 0, 0);
	}

	public virtual new void Main()
	{
	}
}
