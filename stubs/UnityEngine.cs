// Stand-in for the Unity engine, which is not on these machines: only what the game's scripts call,
// plus what the example and the tests need to play Unity's part (building objects, calling Start
// and Update, setting the frame's length and releasing a key). Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object {

		public string name;
		private bool destroyed;

		public static void Destroy (Object obj) {
			obj.destroyed = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object x, Object y) {
			bool xNull = (object)x == null || x.destroyed;
			bool yNull = (object)y == null || y.destroyed;
			return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
		}

		public static bool operator != (Object x, Object y) {
			return !(x == y);
		}

		public override bool Equals (object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode () {
			return base.GetHashCode();
		}
	}

	public class GameObject : Object {

		private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public MonoBehaviour AddComponent (Type componentType) {
			MonoBehaviour component = (MonoBehaviour)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : MonoBehaviour {
			return (T)AddComponent(typeof(T));
		}

		// Calls the named method, private ones too, on every script of this object that has it.
		public void SendMessage (string methodName) {
			foreach (MonoBehaviour component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null)
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject { get; internal set; }
	}

	public class PlayerPrefs {

		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void DeleteAll () {
			ints.Clear();
		}
	}

	public static class Application {

		public static int loadedLevel;
		public static bool quitRequested;
		public static string openedURL;

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Debug.Log("LoadLevel " + index);
		}

		public static void Quit () {
			quitRequested = true;
			Debug.Log("Quit");
		}

		// No browser runs here: the address is kept and logged.
		public static void OpenURL (string url) {
			openedURL = url;
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Time {

		public static float timeScale = 1;
		// The frame's length, set by whoever plays Unity's part.
		public static float unscaledDeltaTime;

		public static float deltaTime {
			get { return unscaledDeltaTime * timeScale; }
		}
	}

	public enum KeyCode {
		Escape = 27,
	}

	public static class Input {

		// The key released in this frame, if any; whoever plays Unity's part clears it after the frame.
		public static KeyCode? keyReleased;

		public static bool GetKeyUp (KeyCode key) {
			return keyReleased == key;
		}
	}

	public static class Mathf {
		// Halves go to the even number, as in Unity.
		public static float Round (float f) {
			return (float)Math.Round(f, MidpointRounding.ToEven);
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }

		public override string ToString () {
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public static class Random {
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour {
		public string text;
		public Color color;
	}
}

namespace UnityEngine.SocialPlatforms
{
}
