// Stand-in for the Unity engine: GameObjects, components and their messages, coroutines, the frame
// loop, transforms, the camera's ray, sphere colliders, scene loading and the devices that src/
// calls. Not the engine: plain, only the members that src/ calls and those marked "host", which the
// example needs to lay out and run a scene as the Unity player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public sealed class GameObject : Object
	{
		// All live GameObjects: the open scene.
		internal static readonly List<GameObject> scene = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		// Whether the object was last seen active in the hierarchy, and its behaviours told so.
		bool live = true;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		// host
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			scene.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		// host
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			Refresh();
		}

		// Tells the behaviours of this object and its children that they turned on or off.
		internal void Refresh()
		{
			if (live != activeInHierarchy)
			{
				live = !live;
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				{
					behaviour.Activate(live);
				}
			}
			foreach (GameObject child in scene.Where(g => g.transform.parent == transform).ToList())
			{
				child.Refresh();
			}
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// host
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		// host
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (live && component is MonoBehaviour behaviour)
			{
				behaviour.Activate(true);
			}
			return component;
		}

		// host: unlike Unity's, it finds inactive objects too.
		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		bool awake;
		internal bool started;
		// Running coroutines, each with the frame it yielded in and the time it may resume at.
		readonly List<(IEnumerator routine, int frame, double until)> routines = new List<(IEnumerator, int, double)>();

		internal bool running => enabled && gameObject.activeInHierarchy;

		// Calls one of Unity's messages by name, private or public, when the script has it.
		internal void Send(string message) => Call(GetType().GetMethod(message, Members, Type.EmptyTypes), null);

		object Call(MethodInfo method, object[] arguments) => method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);

		internal void Activate(bool on)
		{
			if (!on)
			{
				// Switching an object off stops its coroutines.
				routines.Clear();
				Send("OnDisable");
				return;
			}
			if (!awake)
			{
				awake = true;
				Send("Awake");
			}
			Send("OnEnable");
		}

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				routines.Add((routine, Player.frame, Time.now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
			}
		}

		/// <summary>
		/// The value is handed on only when the method takes a parameter.
		/// </summary>
		public void StartCoroutine(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, Members);
			StartCoroutine((IEnumerator)Call(method, method.GetParameters().Length == 1 ? new[] { value } : null));
		}

		internal void StepCoroutines()
		{
			foreach (var entry in routines.ToList())
			{
				if (routines.Contains(entry) && entry.frame < Player.frame && Time.now >= entry.until)
				{
					routines.Remove(entry);
					StartCoroutine(entry.routine);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// host: the Unity player's frame loop.
	public static class Player
	{
		internal static int frame;

		/// <summary>
		/// Runs one frame of dt seconds: pending Starts, then the input (a press or a gesture), then
		/// Update, then the coroutines that may resume.
		/// </summary>
		public static void Frame(float dt, Action input = null)
		{
			frame++;
			Time.deltaTime = dt;
			Time.now += dt;
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.running && !b.started))
			{
				behaviour.started = true;
				behaviour.Send("Start");
			}
			input?.Invoke();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.running && behaviour.started)
				{
					behaviour.Send("Update");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				behaviour.StepCoroutines();
			}
		}

		static List<MonoBehaviour> Behaviours() => GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
	}

	public static class Time
	{
		internal static double now;

		public static float deltaTime { get; internal set; }
	}

	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		/// <summary>
		/// A new parent keeps the world position and rotation, as in Unity.
		/// </summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform = value;
				position = worldPosition;
				rotation = worldRotation;
				gameObject.Refresh();
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.TransformPoint(localPosition);
			set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value);
		}

		Vector3 TransformPoint(Vector3 point) => position + rotation * Vector3.Scale(Scale(), point);

		Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 scale = Scale();
			return Vector3.Scale(new Vector3(1 / scale.x, 1 / scale.y, 1 / scale.z), Quaternion.Inverse(rotation) * (point - position));
		}

		// The scale in the world, through the parent chain.
		Vector3 Scale() => parent == null ? localScale : Vector3.Scale(parent.Scale(), localScale);
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;

		/// <summary>
		/// A perspective ray from the camera through a pixel counted from the bottom left.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float height = MathF.Tan(fieldOfView * MathF.PI / 360), width = height * Screen.width / Screen.height;
			Vector3 direction = new Vector3((pos.x / Screen.width * 2 - 1) * width, (pos.y / Screen.height * 2 - 1) * height, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction * (1 / MathF.Sqrt(Vector3.Dot(direction, direction)));
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	// host: the one shape the raycast tests; the radius is in world units.
	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }

		public float radius { get; set; } = 0.5f;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled collider of an active object whose surface the ray meets within
		/// maxDistance; a ray that starts inside a sphere does not hit it.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			foreach (GameObject g in GameObject.scene.Where(g => g.activeInHierarchy))
			{
				SphereCollider sphere = g.GetComponent<SphereCollider>();
				if (sphere == null || !sphere.enabled)
				{
					continue;
				}
				Vector3 offset = ray.origin - (g.transform.position + g.transform.rotation * sphere.center);
				float along = Vector3.Dot(offset, ray.direction);
				float square = along * along - Vector3.Dot(offset, offset) + sphere.radius * sphere.radius;
				float distance = -along - MathF.Sqrt(square);
				if (square >= 0 && distance >= 0 && distance <= maxDistance)
				{
					maxDistance = distance;
					hitInfo.collider = sphere;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	// host: blank placeholders, named by the host.
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	// A device stand-in: the host sets what the fingers and the wheel do.
	public static class Input
	{
		public static int touchCount { get; set; }

		// host: each axis's value by name.
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Screen
	{
		public static int width => 1280;

		public static int height => 720;

		public static float dpi => 160;
	}

	public enum FullScreenMovieControlMode
	{
		Full,
	}

	public enum FullScreenMovieScalingMode
	{
		Fill,
	}

	// A device stand-in: it plays nothing and says what it was handed.
	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			Console.WriteLine($"movie {path} ({bgColor}, {controlMode}, {scalingMode})");
			return true;
		}
	}
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static Scene active;

		/// <summary>
		/// Closes the open scene, every GameObject destroyed, and opens the named one, which holds
		/// nothing until the host lays it out.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			foreach (GameObject g in GameObject.scene.ToList())
			{
				g.SetActive(false);
			}
			GameObject.scene.Clear();
			active.name = sceneName;
			System.Console.WriteLine("scene " + sceneName);
		}

		public static Scene GetActiveScene() => active;
	}
}
