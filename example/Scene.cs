/*
 * Builds a scene of named objects and components from the scripts, wiring each script's public
 * fields by hand or by reflection, and then drives it from text commands. Every object built here
 * goes through Make, so the objects list is what Send, Find and Snapshot walk. Tappable boxes also
 * go through Button, which places them on a pixel grid that TapAt turns back into tap coordinates.
 * Start and Run both take a Snapshot and then act, either with a load and one frame or with one
 * command. PrintChanges then compares a fresh Snapshot with the old one key by key and prints what
 * differs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene as Unity would load it, built from the scripts of src/ on the stand-in engine, and the
/// touch plugin's part: each command line becomes the messages that the plugin sends. Art is blank:
/// each texture, mesh and material is an empty named object.
/// </summary>
public class Scene {
	/// <summary>
	/// Screen size in pixels, also copied into Screen.width and Screen.height; Height flips y
	/// between tap coordinates, which count from the top, and world y, which counts up from the
	/// bottom.
	/// </summary>
	public const int Width = 1280, Height = 800;

	/// <summary>
	/// Each object built by Make, in building order; Find, Send and Snapshot walk this list, so an
	/// object not made through Make is not seen by them.
	/// </summary>
	private readonly List<GameObject> objects = new List<GameObject> ();
	/// <summary>
	/// Materials made by Asset; Snapshot reads their colours from here because Format leaves
	/// Material values out of component fields.
	/// </summary>
	private readonly List<Material> materials = new List<Material> ();
	/// <summary>
	/// The objects made by Button, in building order, for the tap list that Start prints.
	/// </summary>
	private readonly List<GameObject> buttons = new List<GameObject> ();

	public Scene () {
		// Resets the engine's object list and settings first, so the objects built below are the
		// only ones the frame loop, raycasts and Camera.main see.
		Engine.Clear ();
		Screen.width = Width;
		Screen.height = Height;

		// the camera: orbit, gyro parallax, bloom, frame rate and FPS label
		Transform orbitCentre = Make ("Orbit Centre", 0, 0, 0).transform;
		// The only Camera added here, so Camera.main, the first enabled camera of an active
		// object, finds this one.
		GameObject cam = Make ("Main Camera", 0, 1, -10);
		cam.AddComponent<Camera> ();
		cam.AddComponent<FrameRateLimiter> ();
		cam.AddComponent<FPSDisplay> ();
		cam.AddComponent<LogParticlesCount> ();
		RotateAround around = cam.AddComponent<RotateAround> ();
		around.target = orbitCentre;
		around.rotateMaxSpeed = 30f;
		Parallax gyro = cam.AddComponent<Parallax> ();
		gyro.target = orbitCentre;
		gyro.sensitivity = 2f;
		// Off at the start; if a script turns it on after Load, the enabled setter calls its
		// OnEnable.
		gyro.enabled = false;

		GameObject handlers = Make ("Handlers", 0, 0, 0);
		CameraHandler camera = handlers.AddComponent<CameraHandler> ();
		ColorsHandler colors = handlers.AddComponent<ColorsHandler> ();
		EnergyHandler energy = handlers.AddComponent<EnergyHandler> ();
		MenuHandler menu = handlers.AddComponent<MenuHandler> ();

		// camera handler: bokeh, dust, flare, light, move
		camera.bokeh = Make ("Bokeh Particles", 0, 0, 5).AddComponent<ParticleSystemRenderer> ();
		// Column 0, row 0 puts the Bokeh box at world (60, 740, 1), which TapAt reports as 60,60.
		camera.bokehUISprite = UIButton<BokehListener> ("Bokeh", 0, 0, camera);
		camera.bokehShape = Textures ("Bokeh Shape 0", "Bokeh Shape 1", "Bokeh Shape 2");
		camera.bokehSprite = Textures ("bokeh0", "bokeh1", "bokeh2");
		camera.dust = Make ("Dust Particles", 0, 0, 5);
		// Inactive from the start: SendMessage returns at once on it and the frame loop runs none
		// of its behaviours until a script activates it.
		camera.dust.SetActive (false);
		camera.dustUISprite = UIButton<DustListener> ("Dust", 1, 0, camera);
		camera.bloom = cam.AddComponent<Bloom> ();
		camera.bloomAndLensFlares = cam.AddComponent<BloomAndLensFlares> ();
		camera.flareHalf = Blank ("flare_half");
		camera.flareFull = Blank ("flare_full");
		camera.flareUISprite = UIButton<FlareListener> ("Flare", 2, 0, camera);
		camera.flickerRangeHalf = new Vector2 (0.5f, 1f);
		camera.flickerRangeFull = new Vector2 (0.2f, 2f);
		camera.lightOff = Blank ("light_off");
		camera.lightHalf = Blank ("light_half");
		camera.lightFull = Blank ("light_full");
		camera.lightUISprite = UIButton<LightListener> ("Light", 3, 0, camera);
		GameObject pointLight = Make ("Point Light", 0, 2, 0);
		pointLight.AddComponent<Light> ();
		camera.lightFlicker = pointLight.AddComponent<LightFlicker> ();
		camera.moveAround = around;
		camera.moveGyro = gyro;
		camera.moveAroundSprite = Blank ("move_around");
		camera.moveGyroSprite = Blank ("move_gyro");
		camera.moveUISprite = UIButton<MoveListener> ("Move", 4, 0, camera);

		// colours handler: fog and the two energy lines
		colors.fogUISprite = UIButton<FogListener> ("Fog", 5, 0, colors);
		colors.line1UISprite = UIButton<Line1Listener> ("Line1", 6, 0, colors);
		colors.line2UISprite = UIButton<Line2Listener> ("Line2", 7, 0, colors);
		colors.trailMatA = Asset ("Trail A");
		colors.trailMatB = Asset ("Trail B");
		colors.lightMatA = Asset ("Light A");
		colors.lightMatB = Asset ("Light B");
		colors.sparklesMatA = Asset ("Sparkles A");
		colors.sparklesMatB = Asset ("Sparkles B");
		colors.pointLight = pointLight.GetComponent<Light> ();
		colors.bokehParticles = camera.bokeh;
		// The dust renderer is added only here, onto the object already made for the camera
		// handler, so both handlers act on the same dust object.
		colors.dustParticles = camera.dust.AddComponent<ParticleSystemRenderer> ();
		colors.lineOffSprite = Blank ("line_off");
		colors.lineOnSprite1 = Blank ("line1_on");
		colors.lineOnSprite2 = Blank ("line2_on");

		// energy handler: the seven flows, the line particles and Flow4's sphere
		energy.flow = new GameObject[7];
		// Seven flow objects, one per Flow value, so (int)Flow.FlowN indexes this array.
		for (int i = 0; i < 7; i++) {
			energy.flow[i] = Make ("Flow " + (i + 1) + " Effect", 0, 0, 5);
		}
		energy.UISpriteFlow = new UISprite[] {
			UIButton<Flow1Listener> ("Flow1", 0, 1, energy), UIButton<Flow2Listener> ("Flow2", 1, 1, energy),
			UIButton<Flow3Listener> ("Flow3", 2, 1, energy), UIButton<Flow4Listener> ("Flow4", 3, 1, energy),
			UIButton<Flow5Listener> ("Flow5", 4, 1, energy), UIButton<Flow6Listener> ("Flow6", 5, 1, energy),
			UIButton<Flow7Listener> ("Flow7", 6, 1, energy)
		};
		energy.flowParticlesA = new GameObject[] { Make ("Line 1 Sparkles", 0, 0, 5), Make ("Line 1 Light", 0, 0, 5) };
		energy.flowParticlesB = new GameObject[] { Make ("Line 2 Sparkles", 0, 0, 5), Make ("Line 2 Light", 0, 0, 5) };
		// (int)Flow.Flow4 is 3, so the MeshFilter goes on the object named Flow 4 Effect.
		energy.sphere = energy.flow[(int)Flow.Flow4].AddComponent<MeshFilter> ();
		energy.sphereMesh = new Mesh[] { new Mesh { name = "Flow4 Mesh 0" }, new Mesh { name = "Flow4 Mesh 1" }, new Mesh { name = "Flow4 Mesh 2" } };
		// The sphere starts on mesh 0 of the three.
		energy.sphere.mesh = energy.sphereMesh[0];
		energy.flow4Sprite = Textures ("flow4_0", "flow4_1", "flow4_2");

		// menu handler
		menu.anchorGUI = Make ("Menu Anchor", 0, 0, 0).AddComponent<UIAnchor> ();
		// Power and Menu need only their listeners wired to the menu handler; the sprites these
		// calls return are not kept.
		UIButton<PowerListener> ("Power", 7, 1, menu);
		UIButton<MenuListener> ("Menu", 8, 1, menu);

		// the plugin's receiver, the orbit factor and the attractors
		TouchListener touch = Make ("Touch Input", 0, 0, 0).AddComponent<TouchListener> ();
		// The plugin's messages reach this receiver through Send, like every other object; it is
		// given the orbit script and the attractor positioner directly.
		touch.ra = around;
		touch.ap = Make ("Attractors", 0, 0, 0).AddComponent<AttractorsPositioner> ();
		touch.ap.attractors = new Transform[] { Make ("Attractor 1", 0, 0, 10).transform, Make ("Attractor 2", 0, 0, 10).transform };

		// the "1line" line: its particles, trails and glowing objects
		Alinecolor line = Button ("1line", 0, 3).AddComponent<Alinecolor> ();
		// Each public field of Alinecolor typed ParticleSystem, TrailRenderer or GameObject gets
		// its own object named 1line plus the field name. That object has a renderer (a
		// TrailRenderer for trail fields, otherwise a particle renderer) and a ParticleSystem. The
		// field receives the object, the particle system or the renderer to match its type; fields
		// of other types are left alone.
		foreach (FieldInfo f in typeof (Alinecolor).GetFields ()) {
			if (f.FieldType == typeof (ParticleSystem) || f.FieldType == typeof (TrailRenderer) || f.FieldType == typeof (GameObject)) {
				GameObject g = Make ("1line " + f.Name, 0, 0, 5);
				Renderer r = f.FieldType == typeof (TrailRenderer) ? g.AddComponent<TrailRenderer> () : g.AddComponent<ParticleSystemRenderer> ();
				ParticleSystem p = g.AddComponent<ParticleSystem> ();
				// The cast to object lets one conditional choose among three unrelated types.
				f.SetValue (line, f.FieldType == typeof (GameObject) ? g : f.FieldType == typeof (ParticleSystem) ? p : (object)r);
			}
		}
		// Onn and Offf are textures, which the loop above does not match, so they are set here.
		line.Onn = Blank ("Onn");
		line.Offf = Blank ("Offf");

		// the camera point
		CameraPoint point = Button ("CameraPoint", 1, 3).AddComponent<CameraPoint> ();
		point.theTarget = Make ("Camera Point Target", 0, 3, -6).transform;
		point.theCam = cam.GetComponent<Camera> ();

		// the effect selectors: nine pairs with turbulence, nine buttons, and type1..type8 on theirs
		GameObject[] selectorButtons = new GameObject[10];
		for (int i = 1; i <= 9; i++) {
			// type1 to type8 sit in row 2, columns 0 to 7. type9 is placed by Make at (860, 540,
			// 1), where column 8 of row 2 would be, but it has no box collider and no place in
			// buttons, so no tap reaches it and Start does not list it.
			selectorButtons[i] = i <= 8 ? Button ("type" + i, i - 1, 2) : Make ("type9", 860, Height - 260, 1);
			// Every selector button, type9 too, gets a plain Renderer, whose material Snapshot
			// then tracks.
			selectorButtons[i].AddComponent<Renderer> ();
		}
		// Index 0 holds Type1, so Type4 is selectors[3] below.
		MonoBehaviour[] selectors = {
			selectorButtons[1].AddComponent<Type1> (), selectorButtons[2].AddComponent<Type2> (),
			selectorButtons[3].AddComponent<Type3> (), selectorButtons[4].AddComponent<Type4> (),
			selectorButtons[5].AddComponent<Type5> (), selectorButtons[6].AddComponent<Type6> (),
			selectorButtons[7].AddComponent<Type7> (), selectorButtons[8].AddComponent<Type8> ()
		};
		// For each number i, two effects named typeI effect and typeIb effect are built, each with
		// turbulence and a renderer. Each of the eight selectors gets that same renderer in its
		// field typeI or typeIb and the same object in buttonI. So every selector type must
		// declare public fields type1 to type9, type1b to type9b and button1 to button9, since
		// GetField returns null for a missing name and the SetValue call on it then throws.
		for (int i = 1; i <= 9; i++) {
			foreach (string pair in new string[] { "type" + i, "type" + i + "b" }) {
				GameObject effect = Make (pair + " effect", 0, 0, 5);
				effect.AddComponent<Hayate> ();
				ParticleSystemRenderer r = effect.AddComponent<ParticleSystemRenderer> ();
				foreach (MonoBehaviour s in selectors) {
					s.GetType ().GetField (pair).SetValue (s, r);
					s.GetType ().GetField ("button" + i).SetValue (s, selectorButtons[i]);
				}
			}
		}
		Type4 type4 = (Type4)selectors[3];
		type4.point = Make ("Point", 0, -2, 5);
		type4.point.AddComponent<MeshFilter> ();
		type4.Sphare = new Mesh { name = "Sphere" };
		type4.Star = new Mesh { name = "Star" };
		type4.Heart = new Mesh { name = "Heart" };
		type4.square = Blank ("square");
		type4.star = Blank ("star");
		type4.heart = Blank ("heart");

		// the spinning objects
		Make ("Spinner", 0, -3, 0).AddComponent<Rotate> ().isEnabled = true;
		Make ("Orbiter", 3, 0, 0).AddComponent<RotateAndOrbit> ().target = orbitCentre;
	}

	/// <summary>
	/// Loads the scene, runs its first frame and prints the tappable objects and what the first
	/// frame set.
	/// </summary>
	public void Start (TextWriter output) {
		// Taken before Load so that whatever Awake, OnEnable, Start and the first frame set shows
		// up as changes.
		Dictionary<string, string> before = Snapshot ();
		Engine.Load ();
		Engine.Frame ();
		foreach (GameObject b in buttons) {
			// One line per button, in building order, such as tap 60,60 taps Bokeh.
			output.WriteLine ("tap " + TapAt (b.name) + " taps " + b.name);
		}
		PrintChanges (before, output);
	}

	/// <summary>
	/// Plays one command: tap X,Y, drag X,Y, swipe WORD, tilt X,Y,Z or frames N.
	/// </summary>
	public void Run (string line, TextWriter output) {
		// Taken before parsing; a bad line returns before any comparison, so it prints only the
		// usage message.
		Dictionary<string, string> before = Snapshot ();
		// Exactly two words are needed, so a space inside the value splits it: tap 60, 60 makes
		// three words and is rejected.
		string[] words = line.Split (new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length != 2 || !Play (words[0], words[1])) {
			output.WriteLine ("bad line: \"" + line + "\"; the commands are tap X,Y, drag X,Y, swipe WORD, tilt X,Y,Z and frames N");
			return;
		}
		PrintChanges (before, output);
	}

	/// <summary>
	/// The X,Y, in pixels from the top-left, that taps the named button.
	/// </summary>
	public string TapAt (string name) {
		// Flow2 at column 1, row 1 sits at world (160, 640), so Height - y gives 160 and it is
		// tapped at 160,160. TapAt throws on a name that Find does not know.
		Vector3 p = Find (name).transform.position;
		return p.x + "," + (Height - p.y);
	}

	public GameObject Find (string name) {
		// The first object built with that name, or null.
		return objects.Find (g => g.name == name);
	}

	bool Play (string command, string value) {
		// Parsed up front for every command; tap, drag and tilt require a set count of numbers,
		// swipe passes any text on, and frames reads an integer instead. False, for a bad value or
		// an unknown command, makes Run print the usage.
		float[] numbers = Numbers (value);
		int frames;
		switch (command) {
		case "tap":
			if (numbers == null || numbers.Length != 2) {
				return false;
			}
			// A tap is two messages in this order, both carrying the text as typed, such as 60,60,
			// so the coordinates stay top-left.
			Send ("SendTouched", value);
			Send ("SendTouchXYOneTime", value);
			return true;
		case "drag":
			if (numbers == null || numbers.Length != 2) {
				return false;
			}
			Send ("SendTouching", value);
			return true;
		case "swipe":
			Send ("SendSwipe", value);
			return true;
		case "tilt":
			if (numbers == null || numbers.Length != 3) {
				return false;
			}
			// Only sets the accelerometer; no frame runs, so scripts that read it see the value at
			// the next frames command.
			Input.acceleration = new Vector3 (numbers[0], numbers[1], numbers[2]);
			return true;
		case "frames":
			// frames 0 is accepted and runs nothing; negative counts are rejected.
			if (!int.TryParse (value, out frames) || frames < 0) {
				return false;
			}
			for (int i = 0; i < frames; i++) {
				Engine.Frame ();
			}
			return true;
		}
		return false;
	}

	static float[] Numbers (string value) {
		// Splits on commas and parses each part with the invariant culture, so 0.5 parses in any
		// locale; one empty or bad part, as in 1,,2, makes the whole result null.
		string[] parts = value.Split (',');
		float[] numbers = new float[parts.Length];
		for (int i = 0; i < parts.Length; i++) {
			if (!float.TryParse (parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i])) {
				return null;
			}
		}
		return numbers;
	}

	/// <summary>
	/// As the plugin does, sends the message with its text to the scene's objects.
	/// </summary>
	void Send (string message, string value) {
		// Goes through every object in building order; inactive ones ignore the message inside
		// SendMessage, and components without a method of that name are skipped.
		foreach (GameObject g in objects) {
			g.SendMessage (message, value, SendMessageOptions.DontRequireReceiver);
		}
	}

	GameObject Make (string name, float x, float y, float z) {
		// The GameObject constructor also registers the object with the engine; this list is the
		// scene's own copy.
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, z);
		objects.Add (g);
		return g;
	}

	/// <summary>
	/// A box to tap, in a grid of 100 pixels from the top-left.
	/// </summary>
	GameObject Button (string name, int column, int row) {
		// The box centre is at (60 + 100 * column, Height - 60 - 100 * row, 1). Its 80 by 80 size
		// leaves a 20-pixel gap between neighbours, and its depth from z 0.5 to 1.5 lies in front
		// of a tap's ray, which starts at z 0.
		GameObject g = Make (name, 60 + 100 * column, Height - (60 + 100 * row), 1);
		g.AddComponent<BoxCollider> ().size = new Vector3 (80, 80, 1);
		buttons.Add (g);
		return g;
	}

	/// <summary>
	/// An NGUI button: its sprite, and the listener T whose one field points at the handler.
	/// </summary>
	UISprite UIButton<T> (string name, int column, int row, MonoBehaviour handler) where T : MonoBehaviour, new () {
		GameObject g = Button (name, column, row);
		T listener = g.AddComponent<T> ();
		// The handler goes into whatever field GetFields returns first, so each listener type
		// needs its handler field to be that one.
		typeof (T).GetFields ()[0].SetValue (listener, handler);
		return g.AddComponent<UISprite> ();
	}

	static Texture Blank (string name) {
		return new Texture { name = name };
	}

	static Texture[] Textures (params string[] names) {
		// One blank texture per name, in the same order.
		return Array.ConvertAll (names, Blank);
	}

	Material Asset (string name) {
		Material m = new Material { name = name };
		materials.Add (m);
		return m;
	}

	/// <summary>
	/// Every value a command may change: each object's active state, each component's public
	/// values as Unity's Inspector shows them, materials, the GUI label, the frame settings and the
	/// accelerometer.
	/// </summary>
	Dictionary<string, string> Snapshot () {
		// Keys read object / component member; two objects with one name, or two components of one
		// type on one object, share keys, and the last one written wins.
		Dictionary<string, string> values = new Dictionary<string, string> ();
		foreach (GameObject g in objects) {
			values[g.name + " / GameObject active"] = g.activeSelf.ToString ();
			foreach (Component c in g.GetComponents<Component> ()) {
				string at = g.name + " / " + c.GetType ().Name + " ";
				if (c is Behaviour) {
					values[at + "enabled"] = ((Behaviour)c).enabled.ToString ();
				}
				// Reading material makes the renderer's own material on first use, so every
				// renderer's colours have keys from the first snapshot on.
				if (c is Renderer) {
					Colours (values, at + "material ", ((Renderer)c).material);
				}
				// Public fields include inherited ones. The properties read below are only those
				// the component's own class declares, so gameObject, transform and name are not
				// recorded.
				foreach (FieldInfo f in c.GetType ().GetFields ()) {
					Put (values, at + f.Name, f.GetValue (c));
				}
				foreach (PropertyInfo p in c.GetType ().GetProperties (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
					Put (values, at + p.Name, p.GetValue (c));
				}
			}
		}
		foreach (Material m in materials) {
			Colours (values, m.name + " / Material ", m);
		}
		values["GUI label"] = GUI.labelText ?? "none";
		values["QualitySettings vSyncCount"] = QualitySettings.vSyncCount.ToString ();
		values["Application targetFrameRate"] = Application.targetFrameRate.ToString ();
		Put (values, "Input acceleration", Input.acceleration);
		return values;
	}

	static void Colours (Dictionary<string, string> values, string at, Material m) {
		foreach (string colour in new string[] { "_Color", "_TintColor", "_EmisColor" }) {
			// A colour never set reads as (0, 0, 0, 0), and a missing texture reads as none.
			Put (values, at + colour, m.GetColor (colour));
		}
		Put (values, at + "_MainTex", m.GetTexture ("_MainTex"));
	}

	static void Put (Dictionary<string, string> values, string key, object value) {
		// Format returns null for values it leaves out, and those keys are not written at all, so
		// they never show as changes.
		string text = Format (value);
		if (text != null) {
			values[key] = text;
		}
	}

	/// <summary>
	/// Colours as 0..255 (r, g, b, a); objects by name; arrays and materials are left out.
	/// </summary>
	static string Format (object value) {
		// Checked in this order: Component comes before UnityEngine.Object, because every
		// component is one, and it shows its object's name. A colour channel of 0.2 prints as 51,
		// and 1 prints as 255.
		if (value == null) {
			return "none";
		} else if (value is Vector3) {
			Vector3 v = (Vector3)value;
			return "(" + Number (v.x) + ", " + Number (v.y) + ", " + Number (v.z) + ")";
		} else if (value is Vector2) {
			Vector2 v = (Vector2)value;
			return "(" + Number (v.x) + ", " + Number (v.y) + ")";
		} else if (value is Color) {
			Color c = (Color)value;
			return "(" + Math.Round (c.r * 255) + ", " + Math.Round (c.g * 255) + ", " + Math.Round (c.b * 255) + ", " + Math.Round (c.a * 255) + ")";
		} else if (value is float) {
			return Number ((float)value);
		} else if (value is Component) {
			return ((Component)value).gameObject.name;
		} else if (value is Array || value is Material) {
			return null;
		} else if (value is UnityEngine.Object) {
			return ((UnityEngine.Object)value).name;
		}
		return value.ToString ();
	}

	static string Number (float f) {
		// Up to three decimals with no trailing zeros, invariant culture: 2 gives 2, and 1/3 gives
		// 0.333.
		return f.ToString ("0.###", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Prints each value that differs from before: object / component value: old -> new.
	/// </summary>
	void PrintChanges (Dictionary<string, string> before, TextWriter output) {
		bool changed = false;
		// Walks the new snapshot's keys and looks each one up in the old snapshot, so a key that
		// was present before but is gone now is never printed.
		foreach (KeyValuePair<string, string> after in Snapshot ()) {
			if (before[after.Key] != after.Value) {
				output.WriteLine (after.Key + ": " + before[after.Key] + " -> " + after.Value);
				changed = true;
			}
		}
		if (!changed) {
			output.WriteLine ("nothing changed");
		}
	}
}
