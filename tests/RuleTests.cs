/*
 * Checks where the tap cycles wrap, the clamp on the orbit factor, and that bad input changes no
 * state, all counted from a fresh scene.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: the wraps, the clamp, and the mistakes that change nothing.
/// </summary>
public class RuleTests : SceneTest {
	[Fact]
	public void OneLineOffAtSixthTapAndWrapsAtSeventh () {
		// The sixth tap turns the line off and keeps the fifth tint. The seventh wraps to the
		// first state with Hits reset to 1.
		Tap ("1line", 6);
		Assert.Equal ("Offf", Material ("1line Aline").GetTexture ("_MainTex").name);
		Assert.Equal (Rgba (255, 255, 255, 0), Material ("1line Aline").GetColor ("_EmisColor"));
		Assert.False (Get<ParticleSystem> ("1line nine").isPlaying);
		Assert.Equal (Rgba (255, 120, 50, 255), Material ("1line pc").GetColor ("_TintColor"));
		Tap ("1line");
		Assert.Equal (1, Get<Alinecolor> ("1line").Hits);
		Assert.Equal ("Onn", Material ("1line Aline").GetTexture ("_MainTex").name);
		Assert.Equal (Rgba (255, 0, 0, 0), Material ("1line Aline").GetColor ("_EmisColor"));
		Assert.Equal (Rgba (255, 100, 100, 255), Material ("1line pc").GetColor ("_TintColor"));
		Assert.True (Get<ParticleSystem> ("1line nine").isPlaying);
		Tap ("1line");
		Assert.Equal (Rgba (25, 160, 255, 255), Material ("1line pc").GetColor ("_TintColor"));
	}

	[Fact]
	public void TypeFourTapsCycleSphereStarHeart () {
		// Five taps give Sphere, Star, Heart, then Sphere and Star again.
		string[] meshes = { "Sphere", "Star", "Heart", "Sphere", "Star" };
		string[] textures = { "square", "star", "heart", "square", "star" };
		for (int i = 0; i < meshes.Length; i++) {
			Tap ("type4");
			Assert.Equal (meshes[i], Get<MeshFilter> ("Point").mesh.name);
			Assert.Equal (textures[i], Material ("type4").GetTexture ("_MainTex").name);
		}
	}

	[Fact]
	public void FlowFourTappedAgainCyclesItsMeshes () {
		// Further taps keep flow 4 shown and step the mesh and sprite index through 1, 2, 0.
		Tap ("Flow4");
		Assert.Equal ("Flow4 Mesh 0", Get<MeshFilter> ("Flow 4 Effect").mesh.name);
		foreach (int i in new int[] { 1, 2, 0, 1 }) {
			Tap ("Flow4");
			Assert.True (Active ("Flow 4 Effect"));
			Assert.Equal ("Flow4 Mesh " + i, Get<MeshFilter> ("Flow 4 Effect").mesh.name);
			Assert.Equal ("flow4_" + i, Get<UISprite> ("Flow4").spriteName);
		}
	}

	[Fact]
	public void OrbitFactorIsHeldWithinMinusOneAndOne () {
		// From 0.5, the third right swipe would reach 1.25 and is held at 1. Nine left swipes
		// would reach −1.25 and are held at −1.
		RotateAround orbit = Get<RotateAround> ("Main Camera");
		for (int i = 0; i < 3; i++) {
			Run ("swipe RIGHT");
		}
		Assert.Equal (1f, orbit.RotationSpeedMod);
		for (int i = 0; i < 9; i++) {
			Run ("swipe LEFT");
		}
		Assert.Equal (-1f, orbit.RotationSpeedMod);
	}

	[Fact]
	public void MistakesChangeNothing () {
		// Flow1 is already shown, so tapping it changes nothing; lines that cannot be parsed
		// report "bad line".
		Assert.Equal ("nothing changed", Run ("tap 1000,700").Trim ());
		Assert.Equal ("nothing changed", Run ("swipe UP").Trim ());
		Assert.Equal ("nothing changed", Run ("tap " + scene.TapAt ("Flow1")).Trim ());
		Assert.StartsWith ("bad line", Run ("tap 1000"));
		Assert.StartsWith ("bad line", Run ("frames x"));
	}

	[Fact]
	public void SelectorTapLeavesTheOtherSelectorsAlone () {
		// The type4 and 1line counters stay at 0, and the mesh stays unset.
		Tap ("type2");
		Tap ("Bokeh");
		Assert.Equal (0, Get<Type4> ("type4").Hits);
		Assert.Null (Get<MeshFilter> ("Point").mesh);
		Assert.Equal (0, Get<Alinecolor> ("1line").Hits);
		Assert.Equal (Rgba (150, 150, 150, 255), Material ("type2").GetColor ("_Color"));
	}
}
