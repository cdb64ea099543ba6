/*
 * Spins the object about its Y axis by TurnSpeed degrees every 0.03 seconds, which is about 33
 * times a second.
 */
using System;

[Serializable]
public class moderotate : UnityEngine.MonoBehaviour
{
	public int TurnSpeed;

	public virtual new void Start()
	{
		InvokeRepeating("rotate", 0, 0.03f);
	}

	public virtual new void rotate()
	{
		gameObject.transform.Rotate(new UnityEngine.Vector3(0, TurnSpeed, 0));
	}

	public virtual new void Main()
	{
	}
}
