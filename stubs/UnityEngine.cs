// A plain stand-in for the Unity engine, which can't run here: only the members that src/ calls,
// and the engine's frame loop (Engine.Frame), which calls each behaviour's Start and Update.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static readonly Color yellow = new Color(1, 0.92f, 0.016f, 1), white = new Color(1, 1, 1, 1), black = new Color(0, 0, 0, 1);
	}

	public enum KeyCode { Return, X }

	public static class Mathf {
		public const float Rad2Deg = 180 / MathF.PI;
		public static float Sin(float f) { return MathF.Sin(f); }
		public static float Cos(float f) { return MathF.Cos(f); }
		public static float Sqrt(float f) { return MathF.Sqrt(f); }
		public static float Abs(float f) { return MathF.Abs(f); }
		public static float Atan2(float y, float x) { return MathF.Atan2(y, x); }
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static float value { get { return (float)random.NextDouble(); } }
	}

	public static class Application {
		public static int loadedLevel;
		/// <summary>
		/// Here only the component list is emptied, at once; Unity destroys the old scene's
		/// objects.
		/// </summary>
		public static void LoadLevel(int level) { loadedLevel = level; Engine.scene.Clear(); }
	}

	public static class Input {
		internal static KeyCode[] keys = new KeyCode[0];
		public static bool GetKeyDown(KeyCode key) { return Array.IndexOf(keys, key) >= 0; }
	}

	public class Transform {
		public Vector3 position, eulerAngles;
		/// <summary>
		/// Angles are only summed here and may go negative or past 360; Unity rotates a quaternion
		/// and reports eulerAngles within 0 to 360.
		/// </summary>
		public void Rotate(float x, float y, float z) { eulerAngles.x += x; eulerAngles.y += y; eulerAngles.z += z; }
	}

	public class Material {
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Color GetColor(string name) { Color c; colors.TryGetValue(name, out c); return c; }
		public void SetColor(string name, Color c) { colors[name] = c; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
	}

	public class Renderer {
		public Material material = new Material();
	}

	public class GameObject {
		public Transform transform = new Transform();
		public Renderer renderer = new Renderer();
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			Engine.scene.Add(component);
			return component;
		}
	}

	public class Component {
		public GameObject gameObject;
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class MonoBehaviour : Component { }

	public class GUIText : Component {
		public string text;
	}

	public static class Engine {
		internal static List<Component> scene = new List<Component>();

		public static void Frame(float deltaTime, params KeyCode[] keys) {
			Time.time += deltaTime;
			Time.deltaTime = deltaTime;
			Input.keys = keys;
			foreach (Component component in scene.ToArray()) {
				if (!component.started) {
					component.started = true;
					Call(component, "Start");
				}
				Call(component, "Update");
			}
		}

		static void Call(Component component, string name) {
			// Only non-public Start and Update are found here; Unity calls them whatever their
			// access.
			component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}
}
