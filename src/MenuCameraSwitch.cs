/*
 * At start this hides cameraCompJeu and makes camera2 orthographic. A click places camera1 at a
 * fixed spot looking straight down and turns camera2 to perspective.
 */
using System;

[Serializable]
public class MenuCameraSwitch : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject camera1;

	public UnityEngine.GameObject cameraCompJeu;

	public UnityEngine.Camera camera2;

	public UnityEngine.GameObject jeu;

	public virtual new void Start()
	{
		cameraCompJeu.SetActive(false);
		camera2.orthographic = true;
	}

	public virtual new void OnMouseDown()
	{
		camera1.transform.localPosition = new UnityEngine.Vector3(540, 103, -254);
		camera1.transform.eulerAngles = new UnityEngine.Vector3(90, 0, 0);
		camera2.orthographic = false;
	}

	public virtual new void Main()
	{
	}
}
