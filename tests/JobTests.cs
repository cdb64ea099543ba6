using System.Linq;
using UnityEngine;
using Xunit;

// One test per job of shared/jobs.md, the scripts driven by the stand-in's player loop as the engine drives them.
public class JobTests
{
	public JobTests()
	{
		// Without this, objects from an earlier test would still be found by Camera.main,
		// FindWithTag and raycasts. PlayerLoop.time is not reset, but invokes are due relative to
		// the time they are registered, so timings stay the same.
		PlayerLoop.Clear();
	}

	static void Frame(float seconds = 0.02f) => PlayerLoop.Frame(seconds);

	/// <summary>
	/// The frame after the message lets Update and due invokes react to the click, as a real click
	/// would be followed by a frame.
	/// </summary>
	static void Click(Component script)
	{
		script.gameObject.SendMessage("OnMouseDown");
		Frame();
	}

	// A scene sets a script's fields by name, as here.
	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

	/// <summary>
	/// Named object1 to objectN and active, as every new GameObject is.
	/// </summary>
	static GameObject[] Objects(int count) => Enumerable.Range(1, count).Select(i => new GameObject("object" + i)).ToArray();

	// The numbers (from 1) of the active objects.
	static string Shown(GameObject[] objects) => string.Concat(objects.Select((o, i) => o.activeSelf ? (i + 1).ToString() : ""));

	/// <summary>
	/// Compares to three decimals, because a translation turned through sin and cos of 90 degrees
	/// leaves float noise near zero instead of exact values.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	/// <summary>
	/// The MainCamera tag is what Camera.main looks for, which touch steering needs.
	/// </summary>
	static Camera MainCamera() => new GameObject("camera1") { tag = "MainCamera" }.AddComponent<Camera>();

	/// <summary>
	/// Vehicle i and its physics object go into fields Vehicle{i} and Vehicle{i}Physics for i from
	/// 1 to 5.
	/// </summary>
	static changeCar Showroom(GameObject[] vehicles, GameObject[] physics)
	{
		changeCar next = new GameObject("next").AddComponent<changeCar>();
		for (int i = 1; i <= 5; i++)
		{
			Set(next, "Vehicle" + i, vehicles[i - 1]);
			Set(next, "Vehicle" + i + "Physics", physics[i - 1]);
		}
		return next;
	}

	[Fact]
	public void AchievementsPanelToggles()
	{
		ACHIEVevent button = new GameObject("button").AddComponent<ACHIEVevent>();
		button.GrElement1 = new GameObject("panel");
		// Start hides the panel; each click then flips it: shown, hidden, shown.
		Frame();
		Assert.False(button.GrElement1.activeSelf);
		foreach (bool shown in new[] { true, false, true })
		{
			Click(button);
			Assert.Equal(shown, button.GrElement1.activeSelf);
		}
	}

	[Fact]
	public void NextVehicleWrapsAround()
	{
		GameObject[] vehicles = Objects(5), physics = Objects(5);
		changeCar next = Showroom(vehicles, physics);
		Frame();
		Assert.Equal("1", Shown(vehicles));
		// From vehicle 1, four clicks reach 5 and the fifth wraps to 1; no physics object is ever
		// shown.
		foreach (char shown in "23451")
		{
			Click(next);
			Assert.Equal(shown.ToString(), Shown(vehicles));
			Assert.Equal("", Shown(physics));
		}
	}

	[Fact]
	public void PreviousVehicleWrapsFromFirstToLast()
	{
		GameObject[] vehicles = Objects(5);
		CarPrevButton previous = new GameObject("previous").AddComponent<CarPrevButton>();
		// The previous button is given the next button's object; one click from vehicle 1 wraps
		// back to 5.
		previous.button = Showroom(vehicles, Objects(5)).gameObject;
		Frame();
		Click(previous);
		Assert.Equal("5", Shown(vehicles));
	}

	[Fact]
	public void GameCameraSwitchSetsTheGameView()
	{
		GameCameraSwitch button = new GameObject("game").AddComponent<GameCameraSwitch>();
		button.camera2 = MainCamera();
		// camera1 and camera2 are one object here: camera1 is its GameObject and camera2 its
		// Camera component.
		button.camera1 = button.camera2.gameObject;
		GameObject[] objects = Objects(3);
		(button.cameraCompJeu, button.LeftHandControls, button.RightHandControls) = (objects[0], objects[1], objects[2]);
		Frame();
		// After Start, the two hand controls (objects 2 and 3) are shown, cameraCompJeu is hidden
		// and the camera is orthographic. The click hides all three and switches to perspective.
		Assert.Equal("23", Shown(objects));
		Assert.True(button.camera2.orthographic);
		Click(button);
		Assert.Equal(new Vector3(227.89f, 159.2f, 150), button.camera1.transform.localPosition);
		Assert.Equal(new Vector3(90, 0, 0), button.camera1.transform.eulerAngles);
		Assert.Equal("", Shown(objects));
		Assert.False(button.camera2.orthographic);
	}

	[Fact]
	public void MenuCameraSwitchSetsTheMenuView()
	{
		MenuCameraSwitch button = new GameObject("menu").AddComponent<MenuCameraSwitch>();
		button.camera2 = MainCamera();
		button.camera1 = button.camera2.gameObject;
		// The menu view expects Start to hide cameraCompJeu and leave the camera orthographic, and
		// the click to move the camera to the menu position in perspective.
		button.cameraCompJeu = new GameObject("cameraCompJeu");
		Frame();
		Assert.False(button.cameraCompJeu.activeSelf);
		Assert.True(button.camera2.orthographic);
		Click(button);
		Assert.Equal(new Vector3(540, 103, -254), button.camera1.transform.localPosition);
		Assert.Equal(new Vector3(90, 0, 0), button.camera1.transform.eulerAngles);
		Assert.False(button.camera2.orthographic);
	}

	[Fact]
	public void StepMoverMovesAlongItsOwnAxesAndSkipsTheThirdClick()
	{
		StepMover mover = new GameObject("mover").AddComponent<StepMover>();
		(mover.RotateY, mover.TranslateX, mover.SecondStepZ) = (90, 1, 1);
		Frame();
		// At yaw 90 the object's own x axis points along world -z. The first click turns it to y
		// 90 and moves it 1 along its own x, reaching (0, 0, -1). The second click moves it 1
		// along its own z, which is world +x, reaching (1, 0, -1).
		Click(mover);
		Assert.Equal(new Vector3(0, 90, 0), mover.transform.eulerAngles);
		Near(new Vector3(0, 0, -1), mover.transform.localPosition);
		Click(mover);
		Near(new Vector3(1, 0, -1), mover.transform.localPosition);
		Click(mover);
		Near(new Vector3(1, 0, -1), mover.transform.localPosition);
		Click(mover);
		Near(new Vector3(2, 0, -1), mover.transform.localPosition);
	}

	/// <summary>
	/// Both wheels are WheelColliders on the applier's own object, which carries the given tag.
	/// </summary>
	static WheelTorqueApplier Applier(string tag)
	{
		GameObject wheels = new GameObject("wheels") { tag = tag };
		WheelTorqueApplier applier = wheels.AddComponent<WheelTorqueApplier>();
		(applier.WRRvehiculeDH, applier.WRLvehiculeDH, applier.maxTorque) = (wheels.AddComponent<WheelCollider>(), wheels.AddComponent<WheelCollider>(), 50);
		return applier;
	}

	[Fact]
	public void WheelTorqueIsAppliedEveryTenthOfASecond()
	{
		WheelTorqueApplier applier = Applier(null);
		// The first frame applies 50. Measured from that frame, time then reaches 0.07 and 0.12,
		// so only the second 0.05-second frame passes the 0.1 mark and picks up the new 80.
		Frame();
		Assert.Equal(50, applier.WRRvehiculeDH.motorTorque);
		applier.maxTorque = 80;
		Frame(0.05f);
		Assert.Equal(50, applier.WRLvehiculeDH.motorTorque);
		Frame(0.05f);
		Assert.Equal(80, applier.WRRvehiculeDH.motorTorque);
		Assert.Equal(80, applier.WRLvehiculeDH.motorTorque);
	}

	[Fact]
	public void StartTorqueStopsTheTaggedAppliers()
	{
		// GB starts before startTorque disables it; the others never start.
		WheelTorqueApplier early = Applier("GB");
		new GameObject("start").AddComponent<startTorque>();
		WheelTorqueApplier[] appliers = new[] { "GH", "DB", "DH" }.Select(Applier).Append(early).ToArray();
		// A one-second frame gives any repeating call time to fire several times before the
		// torques are read.
		Frame(1);
		Assert.All(appliers, applier => Assert.False(applier.enabled));
		Assert.All(appliers, applier => Assert.Equal(0, applier.WRRvehiculeDH.motorTorque + applier.WRLvehiculeDH.motorTorque));
	}

	[Fact]
	public void CenterMassSetsTheRigidbodysCentre()
	{
		GameObject car = new GameObject("car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<centerMass>().com = new Vector3(0, -0.5f, 0.2f);
		Frame();
		Assert.Equal(new Vector3(0, -0.5f, 0.2f), car.GetComponent<Rigidbody>().centerOfMass);
	}

	[Fact]
	public void TurntableTurnsEveryThreeHundredthsOfASecond()
	{
		moderotate turntable = new GameObject("turntable").AddComponent<moderotate>();
		turntable.TurnSpeed = 3;
		// The first frame turns 3 degrees. The 0.03-second frame passes the next three-hundredths
		// mark and adds exactly one more turn.
		Frame();
		Assert.Equal(3, turntable.transform.eulerAngles.y);
		Frame(0.03f);
		Assert.Equal(6, turntable.transform.eulerAngles.y);
	}

	[Fact]
	public void MovingCarMovesAlongItsOwnX()
	{
		moncar car = new GameObject("car").AddComponent<moncar>();
		car.maxSpeed = 2;
		car.transform.eulerAngles = new Vector3(0, 90, 0);
		// Two frames each move maxSpeed 2 along the car's own x, which at yaw 90 is world -z,
		// giving -4.
		Frame();
		Frame();
		Near(new Vector3(0, 0, -4), car.transform.localPosition);
	}

	[Fact]
	public void MoveCameraSetsThePreset()
	{
		moveCamera preset = new GameObject("preset").AddComponent<moveCamera>();
		preset.camera2 = MainCamera();
		preset.camera1 = preset.camera2.gameObject;
		(preset.PositionX, preset.PositionY, preset.PositionZ, preset.RotationX, preset.RotationY, preset.RotationZ, preset.zoom) = (1, 2, 3, 40, 50, 60, 7);
		// No frame runs first, so the preset is applied by OnMouseDown alone: position, angles and
		// orthographicSize taken from zoom.
		Click(preset);
		Assert.Equal(new Vector3(1, 2, 3), preset.camera1.transform.localPosition);
		Assert.Equal(new Vector3(40, 50, 60), preset.camera1.transform.eulerAngles);
		Assert.Equal(7, preset.camera2.orthographicSize);
	}

	[Fact]
	public void PhysicsPartIsEnabledOnlyWhenClicOKIsOne()
	{
		GameObject[] parts = Objects(2);
		foreach (int i in new[] { 0, 1 })
		{
			parts[i].SetActive(false);
			physicEnablerJS enabler = new GameObject("enabler").AddComponent<physicEnablerJS>();
			(enabler.physicPart, enabler.clicOK) = (parts[i], 1 + i);
		}
		// Part 1 has clicOK 1 and part 2 has clicOK 2. After a one-second frame only part 1 may be
		// active.
		Frame(1);
		Assert.Equal("1", Shown(parts));
	}

	[Fact]
	public void CameraViewToggles()
	{
		rotate view = new GameObject("view").AddComponent<rotate>();
		view.camera1 = new GameObject("camera1");
		Vector3 first = new Vector3(228, 181, 150.4f), second = new Vector3(227.89f, 156.7f, 96.2f);
		// No frame runs first. Clicks alternate between the two positions, starting with the
		// first, with angle x 90 at the first and 70 at the second.
		foreach ((Vector3 position, float angle) in new[] { (first, 90f), (second, 70f), (first, 90f) })
		{
			Click(view);
			Assert.Equal(position, view.camera1.transform.localPosition);
			Assert.Equal(new Vector3(angle, 0, 0), view.camera1.transform.eulerAngles);
		}
	}

	[Fact]
	public void SelectorStartHidesTheWalls()
	{
		SelectorStateStart selector = new GameObject("selector").AddComponent<SelectorStateStart>();
		selector.murs = new GameObject("murs");
		Frame();
		Assert.False(selector.murs.activeSelf);
	}

	[Fact]
	public void TouchSteeringTurnsTheGroupOfTheTouchedControl()
	{
		// The camera sits at the origin unrotated, so a touch at (x, 0) casts a ray from (x, 0, 0)
		// along z and hits the button at (x, 0, 10).
		MainCamera();
		utimateControl control = new GameObject("control").AddComponent<utimateControl>();
		control.turnSpeed = 5;
		GameObject[] groups = Objects(4);
		for (int i = 0; i < 8; i++)
		{
			// For i from 0 to 7, the group is i / 2. Field Group{i / 2 + 1}Tag holds tag group{i /
			// 2}, and even i gives control ctrld, odd i ctrlg. For example, i = 3 makes ctrlg2
			// steer groups[1].
			groups[i / 2].tag = "group" + i / 2;
			Set(control, "Group" + (i / 2 + 1) + "Tag", "group" + i / 2);
			GameObject button = new GameObject("button") { tag = (i % 2 == 0 ? "ctrld" : "ctrlg") + (i / 2 + 1) };
			button.AddComponent<Collider>();
			button.transform.localPosition = new Vector3(i, 0, 10);
		}
		float[] Turns() => groups.Select(g => g.transform.eulerAngles.y).ToArray();
		// ctrld1, ctrlg2, ctrld3, ctrlg4 and nothing, then the four other controls.
		Input.touches = new[] { 0, 3, 4, 7, 20 }.Select(x => new Touch(new Vector2(x, 0))).ToArray();
		// ctrld controls turn their group by +5 and ctrlg controls by -5. The 0.01 and 0.015
		// frames both give exactly one step, so a step is turnSpeed per frame, whatever the frame
		// length.
		Frame(0.01f);
		Assert.Equal(new float[] { 5, -5, 5, -5 }, Turns());
		Input.touches = new[] { 1, 2, 5, 6 }.Select(x => new Touch(new Vector2(x, 0))).ToArray();
		Frame(0.015f);
		Assert.Equal(new float[] { 0, 0, 0, 0 }, Turns());
	}

	[Fact]
	public void VehicleSelectorCyclesThroughThreeVehicles()
	{
		// Start shows vehicle 1 labelled car. Clicks go to 2 and 3, both labelled tank, then wrap
		// to 1. The game object with the same number is the only one shown each time.
		vehicleselectAP selector = new GameObject("selector").AddComponent<vehicleselectAP>();
		GameObject[] vehicles = Objects(3), games = Objects(3);
		for (int i = 1; i <= 3; i++)
		{
			Set(selector, "Vehicle" + i, vehicles[i - 1]);
			Set(selector, "Vehicle" + i + "Game", games[i - 1]);
		}
		selector.vehicleName = new GameObject("label").AddComponent<TextMesh>();
		Frame();
		foreach (string expected in new[] { "1car", "2tank", "3tank", "1car" })
		{
			Assert.Equal(expected, Shown(vehicles) + selector.vehicleName.text);
			Assert.Equal(expected[0].ToString(), Shown(games));
			Click(selector);
		}
	}
}
