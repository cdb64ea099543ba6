/*
 * Each click steps through three vehicles and keeps the preview object, the matching in-game
 * object and the label together. Every case sets all six objects, so exactly one preview and one
 * game object stay active. Start shows the first vehicle with the label "car".
 */
using System;

[Serializable]
public class vehicleselectAP : UnityEngine.MonoBehaviour
{
	public int decompte;

	public UnityEngine.GameObject Vehicle1;

	public UnityEngine.GameObject Vehicle2;

	public UnityEngine.GameObject Vehicle3;

	public UnityEngine.GameObject Vehicle1Game;

	public UnityEngine.GameObject Vehicle2Game;

	public UnityEngine.GameObject Vehicle3Game;

	public UnityEngine.TextMesh vehicleName;

	public virtual new void Start()
	{
		Vehicle1.SetActive(true);
		Vehicle2.SetActive(false);
		Vehicle3.SetActive(false);
		Vehicle1Game.SetActive(true);
		Vehicle2Game.SetActive(false);
		Vehicle3Game.SetActive(false);
		vehicleName.text = "car";
	}

	public virtual new void OnMouseDown()
	{
		decompte++;
		// The value is brought back into range before the cases run. For example, 2 plus a click
		// is 3, which becomes 0 and shows Vehicle1 again.
		if (decompte == 3)
		{
			decompte -= 3;
		}
		if (decompte == 0)
		{
			Vehicle1.SetActive(true);
			Vehicle2.SetActive(false);
			Vehicle3.SetActive(false);
			Vehicle1Game.SetActive(true);
			Vehicle2Game.SetActive(false);
			Vehicle3Game.SetActive(false);
			vehicleName.text = "car";
		}
		if (decompte == 1)
		{
			Vehicle1.SetActive(false);
			Vehicle2.SetActive(true);
			Vehicle3.SetActive(false);
			Vehicle1Game.SetActive(false);
			Vehicle2Game.SetActive(true);
			Vehicle3Game.SetActive(false);
			vehicleName.text = "tank";
		}
		if (decompte == 2)
		{
			Vehicle1.SetActive(false);
			Vehicle2.SetActive(false);
			Vehicle3.SetActive(true);
			Vehicle1Game.SetActive(false);
			Vehicle2Game.SetActive(false);
			Vehicle3Game.SetActive(true);
			vehicleName.text = "tank";
		}
	}

	public virtual new void Main()
	{
	}
}
