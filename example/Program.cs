// The console example: plays the engine's part for every script of src/, over the stand-in in stubs/.
// It builds one scene, runs its first frame, then reads commands (click, wait, touch, show) from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// Float parsing in the wait and touch commands and the printed vectors follow this culture, so a
// dot is the decimal separator whatever the machine's settings.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
// Makes an object the first time a name is asked for and returns that same object afterwards, so
// two Add calls with one name (as "body" below) put both components on one object.
GameObject Get(string name) => objects.TryGetValue(name, out GameObject found) ? found : objects[name] = new GameObject(name);
T Add<T>(string name) where T : Component, new() => Get(name).AddComponent<T>();
// Looks up a public field of exactly that name. With a misspelt name GetField returns null and the
// SetValue call throws.
void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

// startTorque comes first: its Start disables the tagged appliers before theirs.
Add<startTorque>("startTorque");
foreach (string tag in new[] { "GB", "GH", "DB", "DH" })
{
	WheelTorqueApplier tagged = Add<WheelTorqueApplier>(tag);
	(Get(tag).tag, tagged.maxTorque) = (tag, 200);
	// One collider stands for both wheels of each tagged applier.
	tagged.WRRvehiculeDH = tagged.WRLvehiculeDH = Add<WheelCollider>(tag);
}
WheelTorqueApplier torque = Add<WheelTorqueApplier>("torque");
(torque.WRRvehiculeDH, torque.WRLvehiculeDH, torque.maxTorque) = (Add<WheelCollider>("wheelRight"), Add<WheelCollider>("wheelLeft"), 200);

// camera2 is the Camera component and camera1 its object. The MainCamera tag lets Camera.main, and
// so touch steering, find it.
Camera camera2 = Add<Camera>("camera1");
GameObject camera1 = camera2.gameObject;
camera1.tag = "MainCamera";
Add<ACHIEVevent>("achievements").GrElement1 = Get("panel");
changeCar next = Add<changeCar>("next");
Add<CarPrevButton>("previous").button = next.gameObject;
vehicleselectAP select = Add<vehicleselectAP>("select");
for (int i = 1; i <= 5; i++)
{
	Set(next, "Vehicle" + i, Get("vehicle" + i));
	Set(next, "Vehicle" + i + "Physics", Get("vehicle" + i + "Physics"));
	if (i <= 3)
	{
		Set(select, "Vehicle" + i, Get("choice" + i));
		Set(select, "Vehicle" + i + "Game", Get("choice" + i + "Game"));
	}
}
select.vehicleName = Add<TextMesh>("label");
GameCameraSwitch game = Add<GameCameraSwitch>("gameView");
(game.camera1, game.camera2, game.cameraCompJeu, game.LeftHandControls, game.RightHandControls, game.terrain, game.jeu) = (camera1, camera2, Get("cameraCompJeu"), Get("leftHand"), Get("rightHand"), Get("terrain"), Get("jeu"));
MenuCameraSwitch menu = Add<MenuCameraSwitch>("menuView");
(menu.camera1, menu.camera2, menu.cameraCompJeu, menu.jeu) = (camera1, camera2, Get("cameraCompJeu"), Get("jeu"));
moveCamera preset = Add<moveCamera>("preset");
(preset.camera1, preset.camera2, preset.PositionX, preset.PositionY, preset.PositionZ, preset.RotationX, preset.zoom) = (camera1, camera2, 100, 200, 50, 90, 20);
Add<rotate>("viewToggle").camera1 = camera1;
StepMover mover = Add<StepMover>("mover");
(mover.RotateY, mover.TranslateX, mover.SecondStepZ) = (90, 5, 2);
Add<Rigidbody>("body");
Add<centerMass>("body").com = new Vector3(0, -0.5f, 0.2f);
Add<moderotate>("turntable").TurnSpeed = 1;
Add<moncar>("car").maxSpeed = 0.1f;
physicEnablerJS enabler = Add<physicEnablerJS>("enabler");
(enabler.clicOK, enabler.physicPart) = (1, Get("physicPart"));
// Starts inactive, so a later show tells whether the enabler has switched it on.
enabler.physicPart.SetActive(false);
Add<SelectorStateStart>("selector").murs = Get("murs");
utimateControl steering = Add<utimateControl>("steering");
steering.turnSpeed = 2;
// For group i, its tag goes into field Group{i}Tag. Controls ctrld i at x = i and ctrlg i at x =
// -i sit at z 10, each tagged with its own name. While the camera stays at the origin unrotated,
// touch 1 0 hits ctrld1 and touch -2 0 hits ctrlg2.
for (int i = 1; i <= 4; i++)
{
	Set(steering, "Group" + i + "Tag", Get("group" + i).tag = "group" + i);
	foreach ((string side, int x) in new[] { ("d", i), ("g", -i) })
	{
		GameObject control = Add<Collider>("ctrl" + side + i).gameObject;
		control.tag = control.name;
		control.transform.localPosition = new Vector3(x, 0, 10);
	}
}

// Prints up to two decimals. The third section takes values that round to zero, so -0.001 prints
// 0, not -0.
string Vector(Vector3 v) => $"({v.x:0.##;-0.##;0}, {v.y:0.##;-0.##;0}, {v.z:0.##;-0.##;0})";

string Show(GameObject o)
{
	string line = $"{o.name}: {(o.activeSelf ? "active" : "inactive")}, position {Vector(o.transform.localPosition)}, angles {Vector(o.transform.eulerAngles)}";
	if (o.GetComponent<Camera>() is Camera camera)
	{
		line += $", orthographic {camera.orthographic}, size {camera.orthographicSize}";
	}
	if (o.GetComponent<WheelCollider>() is WheelCollider wheel)
	{
		line += $", motorTorque {wheel.motorTorque}";
	}
	if (o.GetComponent<Rigidbody>() is Rigidbody body)
	{
		line += $", centerOfMass {Vector(body.centerOfMass)}";
	}
	if (o.GetComponent<TextMesh>() is TextMesh text)
	{
		line += $", text {text.text}";
	}
	return line;
}

PlayerLoop.Frame(0.02f);
for (string line; (line = Console.ReadLine()) != null;)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	string name = words.Length > 1 ? words[1] : "";
	// A missing or unknown name gives null, which sends click and show to the no-object case.
	GameObject target = objects.GetValueOrDefault(name);
	switch (words.Length > 0 ? words[0] : "")
	{
		// OnMouseDown reaches every component of the object. The frame after it lets Updates and
		// due invokes react.
		case "click" when target != null:
			target.SendMessage("OnMouseDown");
			PlayerLoop.Frame(0.02f);
			break;
		case "show" when target != null:
			Console.WriteLine(Show(target));
			break;
		case "click":
		case "show":
			Console.WriteLine("no object named " + name);
			break;
		// Rounds to whole 0.02-second frames: wait 0.1 runs 5. Wait 0.01 gives 0.5, which
		// Math.Round takes to even 0, so it runs no frame. Negative times run none, and a
		// non-number is an unknown command.
		case "wait" when float.TryParse(name, out float seconds):
			for (int frame = (int)Math.Round(seconds / 0.02f); frame > 0; frame--)
			{
				PlayerLoop.Frame(0.02f);
			}
			break;
		// Touches stay across frames until the next touch command. A bare touch lifts every
		// finger, touch x y holds one, and any other form is an unknown command.
		case "touch" when words.Length == 1:
			Input.touches = new Touch[0];
			break;
		case "touch" when words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y):
			Input.touches = new[] { new Touch(new Vector2(x, y)) };
			break;
		case "":
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
	}
}
