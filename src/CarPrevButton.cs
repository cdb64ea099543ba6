/*
 * A click moves the changeCar selection on button back by one, and changeCar.Update turns -1 into
 * 4.
 */
using System;

[Serializable]
public class CarPrevButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject button;

	public virtual new void Start()
	{
	}

	public virtual new void OnMouseDown()
	{
		button.GetComponent<changeCar>().decompte--;
	}

	public virtual new void Main()
	{
	}
}
