/*
 * Every 0.015 seconds, looks up four objects by the tags in Group1Tag to Group4Tag and casts a ray
 * from the main camera through each current touch. A hit on a collider tagged ctrld1 to ctrld4
 * turns the matching group by turnSpeed degrees about Y. A hit on ctrlg1 to ctrlg4 turns it the
 * other way. Several fingers on one button add their turns together within one tick.
 */
using System;

[Serializable]
public class utimateControl : UnityEngine.MonoBehaviour
{
	public int turnSpeed;

	public string Group1Tag;

	public string Group2Tag;

	public string Group3Tag;

	public string Group4Tag;

	public float maxTorque;

	public float maxAngle;

	public virtual new void Start()
	{
		InvokeRepeating("control", 0f, 0.015f);
	}

	public virtual new void control()
	{
		// The groups are looked up again on every tick, so a newly active tagged object is used on
		// the next tick. A missing group fails only when its button is hit.
		UnityEngine.GameObject group1 = UnityEngine.GameObject.FindWithTag(Group1Tag);
		UnityEngine.GameObject group2 = UnityEngine.GameObject.FindWithTag(Group2Tag);
		UnityEngine.GameObject group3 = UnityEngine.GameObject.FindWithTag(Group3Tag);
		UnityEngine.GameObject group4 = UnityEngine.GameObject.FindWithTag(Group4Tag);
		int touchCount = UnityEngine.Input.touchCount;
		for (int i = 0; i < touchCount; i++)
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(i).position);
			UnityEngine.RaycastHit hit;
			// Only the nearest collider along the ray counts, so a button behind another collider
			// is not pressed.
			if (UnityEngine.Physics.Raycast(ray, out hit))
			{
				if (hit.collider.tag == "ctrld1")
				{
					group1.transform.Rotate(new UnityEngine.Vector3(0, turnSpeed, 0));
				}
				if (hit.collider.tag == "ctrlg1")
				{
					group1.transform.Rotate(new UnityEngine.Vector3(0, -turnSpeed, 0));
				}
				if (hit.collider.tag == "ctrld2")
				{
					group2.transform.Rotate(new UnityEngine.Vector3(0, turnSpeed, 0));
				}
				if (hit.collider.tag == "ctrlg2")
				{
					group2.transform.Rotate(new UnityEngine.Vector3(0, -turnSpeed, 0));
				}
				if (hit.collider.tag == "ctrld3")
				{
					group3.transform.Rotate(new UnityEngine.Vector3(0, turnSpeed, 0));
				}
				if (hit.collider.tag == "ctrlg3")
				{
					group3.transform.Rotate(new UnityEngine.Vector3(0, -turnSpeed, 0));
				}
				if (hit.collider.tag == "ctrld4")
				{
					group4.transform.Rotate(new UnityEngine.Vector3(0, turnSpeed, 0));
				}
				if (hit.collider.tag == "ctrlg4")
				{
					group4.transform.Rotate(new UnityEngine.Vector3(0, -turnSpeed, 0));
				}
			}
		}
	}

	public virtual new void Main()
	{
	}

	public utimateControl()
	{
		// These constructor defaults apply until serialized inspector values replace them.
		maxTorque = 200;
		maxAngle = 35;
	}
}
