// A plain stand-in for the Unity engine, not Unity: only what the scripts of src/ call,
// and a small player loop (PlayerLoop.Frame) that plays the engine's part.
using System.Collections.Generic;
using System.Linq;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z)
	{
		internal Numerics.Vector3 ToNumerics() => new Numerics.Vector3(x, y, z);

		internal static Vector3 From(Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public record struct Ray(Vector3 origin, Vector3 direction);

	public struct RaycastHit
	{
		public Collider collider;
	}

	public record struct Touch(Vector2 position);

	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];
	}

	public class GameObject
	{
		internal static List<Component> components = new List<Component>();

		public string name;

		public string tag;

		public bool activeSelf = true;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault(c => c.gameObject == this);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components.Where(c => c.gameObject == this).ToList())
			{
				PlayerLoop.Call(component, methodName);
			}
		}

		/// <summary>
		/// An unmatched tag gives null here, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindWithTag(string tag) => components.OfType<Transform>().Select(t => t.gameObject).FirstOrDefault(g => g.activeSelf && g.tag == tag);
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;
	}

	public class Transform : Component
	{
		public Vector3 localPosition;

		public Vector3 eulerAngles;

		internal Numerics.Vector3 Axis(float x, float y, float z)
		{
			Numerics.Vector3 radians = eulerAngles.ToNumerics() * (System.MathF.PI / 180);
			return Numerics.Vector3.Transform(new Numerics.Vector3(x, y, z), Numerics.Quaternion.CreateFromYawPitchRoll(radians.Y, radians.X, radians.Z));
		}

		/// <summary>
		/// Adds the angles component-wise and never wraps them into 0 to 360, unlike Unity, which
		/// composes rotations and reports eulerAngles within that range. The two agree for turns
		/// about one axis.
		/// </summary>
		public void Rotate(Vector3 angles) => eulerAngles = Vector3.From(eulerAngles.ToNumerics() + angles.ToNumerics());

		public void Translate(Vector3 translation) => localPosition = Vector3.From(localPosition.ToNumerics() + Axis(translation.x, translation.y, translation.z));

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.invokes.Add(new PlayerLoop.Invoke(this, methodName, repeatRate) { due = PlayerLoop.time + time });
		}
	}

	public class Camera : Behaviour
	{
		public bool orthographic;

		public float orthographicSize = 5;

		/// <summary>
		/// Checks only that the object is active, unlike Unity, which also requires the camera to
		/// be enabled.
		/// </summary>
		public static Camera main => GameObject.components.OfType<Camera>().FirstOrDefault(c => c.gameObject.activeSelf && c.tag == "MainCamera");

		public Ray ScreenPointToRay(Vector2 position)
		{
			Numerics.Vector3 origin = transform.localPosition.ToNumerics() + transform.Axis(position.x, position.y, 0);
			return new Ray(Vector3.From(origin), Vector3.From(transform.Axis(0, 0, 1)));
		}
	}

	public class Collider : Component
	{
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public static class Physics
	{
		/// <summary>
		/// Treats every active collider as a sphere of radius 0.5 around its position, unlike
		/// Unity, which tests the collider's real shape.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			Numerics.Vector3 origin = ray.origin.ToNumerics(), direction = Numerics.Vector3.Normalize(ray.direction.ToNumerics());
			float nearest = float.PositiveInfinity;
			hit = default(RaycastHit);
			foreach (Collider collider in GameObject.components.OfType<Collider>().Where(c => c.gameObject.activeSelf))
			{
				Numerics.Vector3 offset = collider.transform.localPosition.ToNumerics() - origin;
				float along = Numerics.Vector3.Dot(offset, direction);
				if (along > 0 && along < nearest && (offset - along * direction).Length() <= 0.5f)
				{
					nearest = along;
					hit.collider = collider;
				}
			}
			return hit.collider != null;
		}
	}

	// The engine's part: each frame starts new behaviours, updates the started ones, then runs the due invokes.
	public static class PlayerLoop
	{
		internal record Invoke(MonoBehaviour behaviour, string method, float repeatRate)
		{
			public double due;
		}

		internal static List<Invoke> invokes = new List<Invoke>();

		internal static double time;

		public static void Frame(float deltaTime)
		{
			List<MonoBehaviour> behaviours = GameObject.components.OfType<MonoBehaviour>().ToList();
			// Checked as each is reached: a behaviour disabled by an earlier Start never starts.
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && b.enabled && b.gameObject.activeSelf))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b.started && b.enabled && b.gameObject.activeSelf))
			{
				Call(behaviour, "Update");
			}
			time += deltaTime;
			foreach (Invoke invoke in invokes.ToList())
			{
				for (; invoke.due < time; invoke.due += invoke.repeatRate)
				{
					Call(invoke.behaviour, invoke.method);
				}
			}
		}

		// A new, empty scene: no objects, no invokes, no touches.
		public static void Clear()
		{
			GameObject.components.Clear();
			invokes.Clear();
			Input.touches = new Touch[0];
		}

		internal static void Call(Component component, string method) => component.GetType().GetMethod(method)?.Invoke(component, null);
	}
}
