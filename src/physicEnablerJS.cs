/*
 * Every half second, activates physicPart if clicOK equals 1. Nothing here ever deactivates it
 * again.
 */
using System;

[Serializable]
public class physicEnablerJS : UnityEngine.MonoBehaviour
{
	public int clicOK;

	public UnityEngine.GameObject physicPart;

	public virtual new void Start()
	{
		InvokeRepeating("physic", 0, 0.5f);
	}

	public virtual new void physic()
	{
		if (clicOK == 1)
		{
			physicPart.SetActive(true);
		}
	}

	public virtual new void Main()
	{
	}
}
