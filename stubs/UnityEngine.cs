// Stand-in for the Unity 4 engine (UnityEngine), so that the scene's scripts run outside Unity. It
// draws nothing. Objects, components, messages, materials, transforms, raycasts and the frame loop
// (Engine) do their real work. Camera projection follows one plain rule: the screen pixel (x, y) is
// the ray from the world point (x, y, 0) straight along +z, one world unit per pixel, whatever the
// camera's place.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		private bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public T[] GetComponents<T> () where T : Component {
			List<T> found = new List<T> ();
			foreach (Component c in components) {
				if (c is T) {
					found.Add ((T)c);
				}
			}
			return found.ToArray ();
		}

		/// <summary>
		/// Calls the named method, private ones too, on every MonoBehaviour of an active object, with
		/// value where the method takes one.
		/// </summary>
		public void SendMessage (string methodName, object value, SendMessageOptions options) {
			if (!active) {
				return;
			}
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour) {
					Engine.Call (c, methodName, value);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public Light light { get { return GetComponent<Light> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, SendMessageOptions options) {
			gameObject.SendMessage (methodName, null, options);
		}
	}

	public class Behaviour : Component {
		private bool isEnabled = true;
		internal bool awoken, started;

		/// <summary>
		/// Going from false to true calls OnEnable once the scene is loaded.
		/// </summary>
		public bool enabled {
			get { return isEnabled; }
			set {
				bool wasEnabled = isEnabled;
				isEnabled = value;
				if (value && !wasEnabled && awoken && gameObject.activeSelf) {
					Engine.Call (this, "OnEnable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour {
	}

	/// <summary>
	/// The engine's part: Load, then one Frame after another.
	/// </summary>
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject> ();

		/// <summary>
		/// Forgets every object and setting, as before another scene is built.
		/// </summary>
		public static void Clear () {
			objects.Clear ();
			Application.targetFrameRate = -1;
			QualitySettings.vSyncCount = 1;
			Input.acceleration = Vector3.zero;
			GUI.labelText = null;
		}

		/// <summary>
		/// Awake, then OnEnable where enabled, for each behaviour not yet loaded.
		/// </summary>
		public static void Load () {
			foreach (MonoBehaviour b in Behaviours ()) {
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
					if (b.enabled) {
						Call (b, "OnEnable");
					}
				}
			}
		}

		/// <summary>
		/// Start once before a behaviour's first Update, then Update, FixedUpdate and OnGUI of the
		/// enabled behaviours of active objects.
		/// </summary>
		public static void Frame () {
			foreach (MonoBehaviour b in Behaviours ()) {
				if (Live (b) && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			}
			Each ("Update");
			Each ("FixedUpdate");
			GUI.labelText = null;
			Each ("OnGUI");
		}

		static void Each (string methodName) {
			foreach (MonoBehaviour b in Behaviours ()) {
				if (Live (b) && b.started) {
					Call (b, methodName);
				}
			}
		}

		static bool Live (MonoBehaviour b) {
			return b.enabled && b.gameObject.activeSelf;
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject g in objects.ToArray ()) {
				foreach (Component c in g.components) {
					if (c is MonoBehaviour) {
						list.Add ((MonoBehaviour)c);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Calls a script's method by name, private too; what the script throws is logged, as in
		/// Unity, and the game goes on.
		/// </summary>
		internal static void Call (Component target, string methodName, object value = null) {
			MethodInfo method = null;
			foreach (MethodInfo m in target.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				int count = m.GetParameters ().Length;
				if (m.Name == methodName && (count == 0 || (count == 1 && value != null)) && (method == null || count == 1)) {
					method = m;
				}
			}
			if (method == null) {
				return;
			}
			try {
				method.Invoke (target, method.GetParameters ().Length == 1 ? new object[] { value } : null);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component {
		private N.Quaternion rotation = N.Quaternion.Identity;

		public Vector3 position { get; set; }

		/// <summary>
		/// The way the object faces: its local +z in the world.
		/// </summary>
		public Vector3 forward { get { return Vector3.From (N.Vector3.Transform (N.Vector3.UnitZ, rotation)); } }

		/// <summary>
		/// Turns about the local axes, z then x then y, by eulerAngles in degrees.
		/// </summary>
		public void Rotate (Vector3 eulerAngles) {
			rotation = rotation * AngleAxis (eulerAngles.y, N.Vector3.UnitY) * AngleAxis (eulerAngles.x, N.Vector3.UnitX) * AngleAxis (eulerAngles.z, N.Vector3.UnitZ);
		}

		public void Rotate (Vector3 axis, float angle) {
			rotation = rotation * AngleAxis (angle, axis.numerics);
		}

		/// <summary>
		/// Turns position and facing about the world axis through point.
		/// </summary>
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			N.Quaternion turn = AngleAxis (angle, axis.numerics);
			position = Vector3.From (point.numerics + N.Vector3.Transform (position.numerics - point.numerics, turn));
			rotation = turn * rotation;
		}

		/// <summary>
		/// Faces target, keeping the world up above.
		/// </summary>
		public void LookAt (Transform target) {
			N.Vector3 f = N.Vector3.Normalize (target.position.numerics - position.numerics);
			N.Vector3 r = N.Vector3.Normalize (N.Vector3.Cross (N.Vector3.UnitY, f));
			N.Vector3 u = N.Vector3.Cross (f, r);
			rotation = N.Quaternion.CreateFromRotationMatrix (new N.Matrix4x4 (r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1));
		}

		static N.Quaternion AngleAxis (float degrees, N.Vector3 axis) {
			return N.Quaternion.CreateFromAxisAngle (N.Vector3.Normalize (axis), degrees * MathF.PI / 180f);
		}
	}

	public class Renderer : Component {
		private Material own;

		public bool enabled = true;

		/// <summary>
		/// The renderer's own material, made on first use.
		/// </summary>
		public Material material {
			get {
				if (own == null) {
					own = new Material ();
				}
				return own;
			}
		}
	}

	public class TrailRenderer : Renderer {
	}

	public class ParticleSystemRenderer : Renderer {
	}

	public class Material : Object {
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();
		private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture> ();

		public void SetColor (string propertyName, Color color) {
			colors[propertyName] = color;
		}

		public Color GetColor (string propertyName) {
			Color color;
			colors.TryGetValue (propertyName, out color);
			return color;
		}

		public void SetTexture (string propertyName, Texture texture) {
			textures[propertyName] = texture;
		}

		public Texture GetTexture (string propertyName) {
			Texture texture;
			textures.TryGetValue (propertyName, out texture);
			return texture;
		}
	}

	public class Texture : Object {
	}

	public class Mesh : Object {
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Light : Behaviour {
		public float intensity = 1f;
		public Color color = Color.white;
	}

	public class Camera : Behaviour {
		/// <summary>
		/// The first enabled camera of an active object.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject g in Engine.objects) {
					Camera c = g.GetComponent<Camera> ();
					if (c != null && c.enabled && g.activeSelf) {
						return c;
					}
				}
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (new N.Vector3 (position.x, position.y, 0f), N.Vector3.UnitZ);
		}
	}

	public struct Ray {
		internal readonly N.Vector3 origin, direction;

		internal Ray (N.Vector3 origin, N.Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}

		public Vector3 GetPoint (float distance) {
			return Vector3.From (origin + direction * distance);
		}
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
	}

	public class Collider : Component {
	}

	/// <summary>
	/// An axis-aligned box of size around its object's position.
	/// </summary>
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3 (1f, 1f, 1f);
	}

	public static class Physics {
		/// <summary>
		/// The nearest box collider of an active object in front of the ray's origin.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			float nearest = float.PositiveInfinity;
			foreach (GameObject g in Engine.objects) {
				BoxCollider box = g.GetComponent<BoxCollider> ();
				if (box == null || !g.activeSelf) {
					continue;
				}
				N.Vector3 half = box.size.numerics * 0.5f;
				N.Vector3 t1 = (g.transform.position.numerics - half - ray.origin) / ray.direction;
				N.Vector3 t2 = (g.transform.position.numerics + half - ray.origin) / ray.direction;
				N.Vector3 near = N.Vector3.Min (t1, t2), far = N.Vector3.Max (t1, t2);
				float enter = MathF.Max (MathF.Max (near.X, near.Y), near.Z);
				float exit = MathF.Min (MathF.Min (far.X, far.Y), far.Z);
				if (enter <= exit && enter > 0f && enter < nearest) {
					nearest = enter;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
