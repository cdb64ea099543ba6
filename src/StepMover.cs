/*
 * The first click rotates and translates the object, and the second applies the SecondStep
 * translation. After that, clicks alternate between doing nothing and repeating the second
 * translation.
 */
using System;

[Serializable]
public class StepMover : UnityEngine.MonoBehaviour
{
	private int step;

	public int RotateX;

	public int RotateY;

	public int RotateZ;

	public int TranslateX;

	public int TranslateY;

	public int TranslateZ;

	public int SecondStepX;

	public int SecondStepY;

	public int SecondStepZ;

	public virtual new void Start()
	{
	}

	public virtual new void OnMouseDown()
	{
		step++;
		if (step == 1)
		{
			gameObject.transform.Rotate(new UnityEngine.Vector3(RotateX, RotateY, RotateZ));
			// Translate works in local space by default, so this offset follows the rotation just
			// applied.
			gameObject.transform.Translate(new UnityEngine.Vector3(TranslateX, TranslateY, TranslateZ));
		}
		if (step == 2)
		{
			gameObject.transform.Rotate(new UnityEngine.Vector3(0, 0, 0));
			gameObject.transform.Translate(new UnityEngine.Vector3(SecondStepX, SecondStepY, SecondStepZ));
		}
		if (step == 3)
		{
			// This reset comes after the step checks, so this click moves nothing. The next click
			// makes step 2 and repeats only the second translation.
			step -= 2;
		}
	}

	public virtual new void Main()
	{
	}
}
