/*
 * On a click, moves camera1 to the position and rotation set in the inspector fields, and sets
 * camera2's orthographicSize to zoom.
 */
using System;

[Serializable]
public class moveCamera : UnityEngine.MonoBehaviour
{
	public float PositionX;

	public float PositionY;

	public float PositionZ;

	public float RotationX;

	public float RotationY;

	public float RotationZ;

	public float zoom;

	public UnityEngine.GameObject camera1;

	public UnityEngine.Camera camera2;

	public virtual new void Start()
	{
	}

	public virtual new void OnMouseDown()
	{
		camera1.transform.localPosition = new UnityEngine.Vector3(PositionX, PositionY, PositionZ);
		camera1.transform.eulerAngles = new UnityEngine.Vector3(RotationX, RotationY, RotationZ);
		// orthographicSize only changes the view while camera2 is orthographic; in perspective
		// mode the value is kept but has no visible effect.
		camera2.orthographicSize = zoom;
	}

	public virtual new void Main()
	{
	}
}
