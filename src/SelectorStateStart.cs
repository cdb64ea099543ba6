/*
 * Hides the murs object once, when the scene starts.
 */
using System;

[Serializable]
public class SelectorStateStart : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject murs;

	public virtual new void Start()
	{
		murs.SetActive(false);
	}

	public virtual new void Main()
	{
	}
}
