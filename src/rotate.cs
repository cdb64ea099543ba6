/*
 * Clicks alternate camera1 between a straight-down view and a lower view tilted to 70 degrees.
 */
using System;

[Serializable]
public class rotate : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject camera1;

	public int compte;

	public virtual new void Start()
	{
	}

	public virtual new void OnMouseDown()
	{
		compte++;
		// Turning 3 back into 1 makes clicks from 0 run 1, 2, 1, 2, so the first click gives the
		// straight-down view.
		if (compte == 3)
		{
			compte -= 2;
		}
		if (compte == 1)
		{
			camera1.transform.localPosition = new UnityEngine.Vector3(228, 181, 150.4f);
			camera1.transform.eulerAngles = new UnityEngine.Vector3(90, 0, 0);
		}
		if (compte == 2)
		{
			camera1.transform.localPosition = new UnityEngine.Vector3(227.89f, 156.7f, 96.2f);
			camera1.transform.eulerAngles = new UnityEngine.Vector3(70, 0, 0);
		}
	}

	public virtual new void Main()
	{
	}
}
