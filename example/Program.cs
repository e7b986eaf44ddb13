// The example does the Unity player's part, on the engine stand-in in stubs/: it reads a scene and
// a user's input as lines, one command a line (README.md lists them), lays the scene out, fills the
// scripts' fields as the inspector does, runs frames, delivers presses and gestures, and prints
// what the screen would show.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Every command names objects, so each lookup goes through GameObject.Find, where the first
	/// object of that name in scene order wins when names repeat; only press, tap, drag, pinch and
	/// wait advance time.
	/// </summary>
	public static class Lines
	{
		/// <summary>
		/// DeclaredOnly limits each lookup to one class, so MemberOf walks BaseType itself; without
		/// that walk a private field declared in a base class would not be found.
		/// </summary>
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		const float FrameTime = 1 / 60f;

		public static void Main() => Run(Console.In);

		/// <summary>
		/// Runs each line; a line that fails prints an error and the rest goes on.
		/// </summary>
		public static void Run(TextReader input)
		{
			int number = 0;
			// number counts every line read, blank and # lines too, so an error names the line's
			// place in the input.
			for (string line; (line = input.ReadLine()) != null;)
			{
				number++;
				// With a count of 5 the fifth word keeps the rest of the line, so a set value may
				// hold spaces: "set a B c x y" gives words[4] as "x y".
				string[] words = line.Split(' ', 5, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
				if (words.Length == 0 || words[0].StartsWith("#"))
				{
					continue;
				}
				try
				{
					Do(words);
				}
				catch (Exception e)
				{
					// Missing words throw IndexOutOfRangeException and land here like any other
					// failure; a pressed script method's exception arrives unwrapped because of
					// DoNotWrapExceptions, so its own message is printed.
					Console.WriteLine($"error: line {number}: {e.Message}");
				}
			}
		}

		static void Do(string[] words)
		{
			switch (words[0])
			{
				case "object":
					GameObject created = new GameObject(words[1]);
					if (words.Length > 2)
					{
						created.transform.parent = Find(words[2]).transform;
					}
					break;
				case "active":
					Find(words[1]).SetActive(bool.Parse(words[2]));
					break;
				case "tag":
					Find(words[1]).tag = words[2];
					break;
				case "add":
					// On an object active in the hierarchy, AddComponent sends Awake and OnEnable
					// at once, while Start waits for the next frame.
					Find(words[1]).AddComponent(TypeNamed(words[2]));
					break;
				case "set":
					var member = MemberOf(words);
					member.set(Value(member.type, words[4]));
					break;
				case "press":
					// A button's On Click.
					Component button = ComponentOf(words[1], words[2]);
					MethodInfo method = button.GetType().GetMethod(words[3], Type.EmptyTypes) ?? throw new Exception($"{words[2]} has no method {words[3]}");
					// Inside the frame the press runs after pending Starts and before Update, so a
					// script added with no wait still gets its Start first.
					Player.Frame(FrameTime, () => method.Invoke(button, BindingFlags.DoNotWrapExceptions, null, null, null));
					break;
				case "tap":
					Player.Frame(FrameTime, () => IT_Gesture.MultiTap(new Tap { pos = new Vector2(Number(words[1]), Number(words[2])) }));
					break;
				case "drag":
					Player.Frame(FrameTime, () => IT_Gesture.Dragging(new DragInfo { delta = new Vector2(Number(words[1]), Number(words[2])) }));
					break;
				case "pinch":
					Player.Frame(FrameTime, () => IT_Gesture.Pinch(new PinchInfo { magnitude = Number(words[1]) }));
					break;
				case "touches":
					Input.touchCount = int.Parse(words[1]);
					break;
				case "scroll":
					Input.axes["Mouse ScrollWheel"] = Number(words[1]);
					break;
				case "wait":
					// Seconds round to whole frames: 0.25 gives 15 frames, 0.0167 gives 1.002 and
					// so 1, and 0.005 gives none.
					for (int frames = (int)Math.Round(Number(words[1]) / FrameTime); frames > 0; frames--)
					{
						Player.Frame(FrameTime);
					}
					break;
				case "show" when words.Length == 2:
					GameObject shown = Find(words[1]);
					Transform t = shown.transform;
					Console.WriteLine($"{words[1]} active={Text(shown.activeSelf)} position={t.position} eulerAngles={t.eulerAngles} localScale={t.localScale}");
					break;
				case "show":
					Console.WriteLine($"{words[1]} {words[2]}.{words[3]}={Text(MemberOf(words).get())}");
					break;
				default:
					throw new Exception("no command " + words[0]);
			}
		}

		static GameObject Find(string name) => GameObject.Find(name) ?? throw new Exception("no object " + name);

		/// <summary>
		/// Only types in the assembly that defines GameObject are searched, by short name, and the
		/// first match wins.
		/// </summary>
		static Type TypeNamed(string name) => typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == name) ?? throw new Exception("no type " + name);

		static Component ComponentOf(string objectName, string typeName) => Find(objectName).GetComponent(TypeNamed(typeName)) ?? throw new Exception($"{objectName} has no {typeName}");

		// A component's field or property, private ones and those of its base classes too.
		static (Type type, Func<object> get, Action<object> set) MemberOf(string[] words)
		{
			Component component = ComponentOf(words[1], words[2]);
			// The runtime type is searched before its bases, and within one class a field before a
			// property of the same name.
			for (Type type = component.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(words[3], Members);
				if (field != null)
				{
					return (field.FieldType, () => field.GetValue(component), value => field.SetValue(component, value));
				}
				PropertyInfo property = type.GetProperty(words[3], Members);
				if (property != null)
				{
					return (property.PropertyType, () => property.GetValue(component), value => property.SetValue(component, value));
				}
			}
			throw new Exception($"{words[2]} has no member {words[3]}");
		}

		// What the inspector would put in a member of that type.
		static object Value(Type type, string text)
		{
			if (type == typeof(GameObject))
			{
				return Find(text);
			}
			if (typeof(Component).IsAssignableFrom(type))
			{
				return Find(text).GetComponent(type) ?? throw new Exception($"{text} has no {type.Name}");
			}
			if (typeof(Texture).IsAssignableFrom(type))
			{
				// The texture is blank and carries only the given text as its name, which is all a
				// reader can get back from it.
				return new Texture2D(1, 1) { name = text };
			}
			// Vectors are comma-separated numbers such as "0,1,0"; fewer parts than the vector
			// needs throw IndexOutOfRangeException.
			float[] numbers = type == typeof(Vector3) || type == typeof(Vector2) ? text.Split(',').Select(Number).ToArray() : null;
			if (type == typeof(Vector3))
			{
				return new Vector3(numbers[0], numbers[1], numbers[2]);
			}
			if (type == typeof(Vector2))
			{
				return new Vector2(numbers[0], numbers[1]);
			}
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

		/// <summary>
		/// Components print as their object's name and materials as their colour; bools come out
		/// lower case because bool.ToString gives "True".
		/// </summary>
		static string Text(object value) => value switch
		{
			null => "null",
			bool flag => flag ? "true" : "false",
			Component component => component.gameObject.name,
			Material material => material.color.ToString(),
			UnityEngine.Object named => named.name,
			_ => Convert.ToString(value, CultureInfo.InvariantCulture),
		};
	}
}
