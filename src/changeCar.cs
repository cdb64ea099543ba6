/*
 * Shows one of five vehicle models, chosen by decompte. Clicking this object adds one and
 * CarPrevButton subtracts one. Every frame, Update brings the value back into 0 to 4 and shows the
 * matching model. At start only Vehicle1 is visible and all five physics objects are hidden, and
 * each selection keeps its own physics object hidden.
 */
using System;

[Serializable]
public class changeCar : UnityEngine.MonoBehaviour
{
	public int decompte;

	public UnityEngine.GameObject Vehicle1;

	public UnityEngine.GameObject Vehicle2;

	public UnityEngine.GameObject Vehicle3;

	public UnityEngine.GameObject Vehicle4;

	public UnityEngine.GameObject Vehicle5;

	public UnityEngine.GameObject Vehicle1Physics;

	public UnityEngine.GameObject Vehicle2Physics;

	public UnityEngine.GameObject Vehicle3Physics;

	public UnityEngine.GameObject Vehicle4Physics;

	public UnityEngine.GameObject Vehicle5Physics;

	public virtual new void Start()
	{
		Vehicle1.SetActive(true);
		Vehicle2.SetActive(false);
		Vehicle3.SetActive(false);
		Vehicle4.SetActive(false);
		Vehicle5.SetActive(false);
		Vehicle1Physics.SetActive(false);
		Vehicle2Physics.SetActive(false);
		Vehicle3Physics.SetActive(false);
		Vehicle4Physics.SetActive(false);
		Vehicle5Physics.SetActive(false);
	}

	public virtual new void OnMouseDown()
	{
		decompte++;
	}

	public virtual new void Update()
	{
		// Only 5 and -1 are brought back into range. For example, 4 plus a click is 5, which
		// becomes 0 and shows Vehicle1.
		if (decompte == 5)
		{
			decompte -= 5;
		}
		if (decompte == -1)
		{
			decompte += 5;
		}
		// Each case hides at least the models of its two neighbouring values; for example, 3 hides
		// Vehicle3 and Vehicle5. Stepping by one therefore leaves a single model shown.
		if (decompte == 0)
		{
			Vehicle5.SetActive(false);
			Vehicle1.SetActive(true);
			Vehicle2.SetActive(false);
			Vehicle3.SetActive(false);
			Vehicle1Physics.SetActive(false);
		}
		if (decompte == 1)
		{
			Vehicle1.SetActive(false);
			Vehicle2.SetActive(true);
			Vehicle3.SetActive(false);
			Vehicle2Physics.SetActive(false);
		}
		if (decompte == 2)
		{
			Vehicle4.SetActive(false);
			Vehicle1.SetActive(false);
			Vehicle2.SetActive(false);
			Vehicle3.SetActive(true);
			Vehicle3Physics.SetActive(false);
		}
		if (decompte == 3)
		{
			Vehicle5.SetActive(false);
			Vehicle3.SetActive(false);
			Vehicle4.SetActive(true);
			Vehicle4Physics.SetActive(false);
		}
		if (decompte == 4)
		{
			Vehicle1.SetActive(false);
			Vehicle4.SetActive(false);
			Vehicle5.SetActive(true);
			Vehicle5Physics.SetActive(false);
		}
	}

	public virtual new void Main()
	{
	}
}
