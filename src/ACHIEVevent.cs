/*
 * Each click flips GrElement1 between hidden and shown, and it starts hidden.
 */
using System;

[Serializable]
public class ACHIEVevent : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject GrElement1;

	public int compte;

	public virtual new void Start()
	{
		GrElement1.SetActive(false);
	}

	public virtual new void OnMouseDown()
	{
		compte++;
		// Starting from 0 or 1, turning 2 back into 0 makes clicks alternate compte between 1
		// (shown) and 0 (hidden).
		if (compte == 2)
		{
			compte -= 2;
		}
		if (compte == 0)
		{
			GrElement1.SetActive(false);
		}
		if (compte == 1)
		{
			GrElement1.SetActive(true);
		}
	}

	public virtual new void Main()
	{
	}
}
