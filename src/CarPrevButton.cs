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
		button.GetComponent<changeCar>().decompte = button.GetComponent<changeCar>().decompte + -1;
	}

	public virtual new void Main()
	{
	}
}
