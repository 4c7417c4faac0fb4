using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity, so one scene runs at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A fresh scene of the example, loaded and past its first frame, driven by the example's commands.
/// </summary>
public abstract class SceneTest {
	protected static readonly Color Dim = new Color (1f, 1f, 1f, 0.2f);
	protected readonly Scene scene = new Scene ();

	protected SceneTest () {
		scene.Start (TextWriter.Null);
	}

	protected string Run (string line) {
		StringWriter output = new StringWriter ();
		scene.Run (line, output);
		return output.ToString ();
	}

	protected void Tap (string name, int times = 1) {
		for (int i = 0; i < times; i++) {
			Run ("tap " + scene.TapAt (name));
		}
	}

	protected T Get<T> (string name) where T : Component {
		return scene.Find (name).GetComponent<T> ();
	}

	protected bool Active (string name) {
		return scene.Find (name).activeSelf;
	}

	protected Transform Camera () {
		return scene.Find ("Main Camera").transform;
	}

	protected Material Material (string name) {
		return Get<Renderer> (name).material;
	}

	protected static Color Rgba (byte r, byte g, byte b, byte a) {
		return new Color32 (r, g, b, a);
	}

	protected static void Near (Vector3 expected, Vector3 actual) {
		Assert.Equal (expected.x, actual.x, 2);
		Assert.Equal (expected.y, actual.y, 2);
		Assert.Equal (expected.z, actual.z, 2);
	}

	/// <summary>
	/// Asserts that t faces the point p.
	/// </summary>
	protected static void Faces (Vector3 p, Transform t) {
		float dx = p.x - t.position.x, dy = p.y - t.position.y, dz = p.z - t.position.z;
		float length = MathF.Sqrt (dx * dx + dy * dy + dz * dz);
		Near (new Vector3 (dx / length, dy / length, dz / length), t.forward);
	}

	/// <summary>
	/// The angle in degrees that turns a into b about the y axis through the world's origin.
	/// </summary>
	protected static float Turn (Vector3 a, Vector3 b) {
		return MathF.Atan2 (a.z * b.x - a.x * b.z, a.x * b.x + a.z * b.z) * 180f / MathF.PI;
	}
}
