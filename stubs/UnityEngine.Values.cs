// Stand-in for the Unity 4 engine (UnityEngine): its value types and static settings, with only the
// members that the scene's scripts use. Screen and Input take the values that the device would give.
using System;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0f, 0f, 0f); } }
		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }
		public static Vector3 down { get { return new Vector3 (0f, -1f, 0f); } }

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// t is held in 0..1.
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp (t, 0f, 1f);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		internal N.Vector3 numerics { get { return new N.Vector3 (x, y, z); } }

		internal static Vector3 From (N.Vector3 v) {
			return new Vector3 (v.X, v.Y, v.Z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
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

		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public enum SendMessageOptions {
		DontRequireReceiver = 1
	}

	public static class Screen {
		public static int width { get; set; }
		public static int height { get; set; }
	}

	public static class Input {
		/// <summary>
		/// The device's accelerometer.
		/// </summary>
		public static Vector3 acceleration { get; set; }
	}

	public static class Application {
		public static int targetFrameRate { get; set; }
	}

	public static class QualitySettings {
		public static int vSyncCount { get; set; }
	}

	public static class Time {
		/// <summary>
		/// Each frame lasts 1 / Application.targetFrameRate seconds, 1/60 while that is unset.
		/// </summary>
		public static float deltaTime {
			get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f; }
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return Math.Clamp (value, min, max);
		}
	}

	public static class Random {
		private static readonly System.Random random = new System.Random ();

		/// <summary>
		/// A value from min to max.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public struct Rect {
		/// <summary>
		/// The stand-in draws nothing, so the place is not kept.
		/// </summary>
		public Rect (float x, float y, float width, float height) {
		}
	}

	public enum TextAnchor {
		UpperLeft
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public static class GUI {
		/// <summary>
		/// The text of the last label drawn in the last frame; the stand-in shows nothing.
		/// </summary>
		public static string labelText;

		public static void Label (Rect position, string text, GUIStyle style) {
			labelText = text;
		}
	}
}
