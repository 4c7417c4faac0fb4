/*
 * Drives each control of a fresh example scene with taps, or with swipe, drag, tilt and frame
 * commands, and asserts the objects, materials, sprites and camera motion that follow. xUnit
 * builds a new instance for each test, so the SceneTest constructor gives every test its own
 * started scene. Every tap cycle below counts from the states fixed in StartUpStates. Turn
 * measures angles about the world's y axis, and they are checked to one decimal place.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the scene, started as the example starts it.
/// </summary>
public class JobTests : SceneTest {
	/// <summary>
	/// Baseline for the other tests: bokeh on with shape 0, dust, bloom and parallax off, light
	/// half and flickering, camera orbiting, only flow 1 shown, and a 30 fps cap with vsync off.
	/// </summary>
	[Fact]
	public void StartUpStates () {
		Assert.True (Active ("Bokeh Particles"));
		Assert.Equal ("Bokeh Shape 0", Material ("Bokeh Particles").GetTexture ("_MainTex").name);
		Assert.Equal ("bokeh0", Get<UISprite> ("Bokeh").spriteName);
		Assert.Equal (Dim, Get<UISprite> ("Dust").color);
		Assert.False (Get<Bloom> ("Main Camera").enabled);
		Assert.False (Get<BloomAndLensFlares> ("Main Camera").enabled);
		Assert.Equal ("flare_half", Get<UISprite> ("Flare").spriteName);
		Assert.Equal (Dim, Get<UISprite> ("Flare").color);
		Assert.True (Get<LightFlicker> ("Point Light").enabled);
		Assert.Equal (0.5f, Get<LightFlicker> ("Point Light").flickerRange.x);
		Assert.Equal ("light_half", Get<UISprite> ("Light").spriteName);
		Assert.True (Get<RotateAround> ("Main Camera").enabled);
		Assert.False (Get<Parallax> ("Main Camera").enabled);
		ColorsHandler colors = Get<ColorsHandler> ("Handlers");
		Assert.Equal (Rgba (255, 100, 100, 255), colors.trailMatA.GetColor ("_TintColor"));
		Assert.Equal (Rgba (25, 160, 255, 255), colors.trailMatB.GetColor ("_TintColor"));
		Assert.Equal (Rgba (180, 0, 0, 255), Get<Light> ("Point Light").color);
		Assert.True (Active ("Flow 1 Effect"));
		Assert.False (Active ("Flow 2 Effect"));
		Assert.Equal (0, QualitySettings.vSyncCount);
		Assert.Equal (30, Application.targetFrameRate);
	}

	/// <summary>
	/// Four taps make a full cycle: shapes 1 and 2, then hidden particles with a dim sprite, then
	/// shape 0 again with a white sprite.
	/// </summary>
	[Fact]
	public void BokehCyclesShapesThenOffThenShapeZero () {
		Tap ("Bokeh");
		Assert.Equal ("Bokeh Shape 1", Material ("Bokeh Particles").GetTexture ("_MainTex").name);
		Tap ("Bokeh");
		Assert.Equal ("bokeh2", Get<UISprite> ("Bokeh").spriteName);
		Tap ("Bokeh");
		Assert.False (Active ("Bokeh Particles"));
		Assert.Equal (Dim, Get<UISprite> ("Bokeh").color);
		Tap ("Bokeh");
		Assert.True (Active ("Bokeh Particles"));
		Assert.Equal ("Bokeh Shape 0", Material ("Bokeh Particles").GetTexture ("_MainTex").name);
		Assert.Equal (Color.white, Get<UISprite> ("Bokeh").color);
	}

	[Fact]
	public void DustShowsAndHides () {
		Tap ("Dust");
		Assert.True (Active ("Dust Particles"));
		Assert.Equal (Color.white, Get<UISprite> ("Dust").color);
		Tap ("Dust");
		Assert.False (Active ("Dust Particles"));
		Assert.Equal (Dim, Get<UISprite> ("Dust").color);
	}

	/// <summary>
	/// Three taps run bloom, then lens flares with the full sprite, then neither with the half
	/// sprite dimmed, as at start.
	/// </summary>
	[Fact]
	public void FlareGoesBloomThenLensFlaresThenNone () {
		Bloom bloom = Get<Bloom> ("Main Camera");
		BloomAndLensFlares flares = Get<BloomAndLensFlares> ("Main Camera");
		UISprite sprite = Get<UISprite> ("Flare");
		Tap ("Flare");
		Assert.True (bloom.enabled);
		Assert.False (flares.enabled);
		Tap ("Flare");
		Assert.False (bloom.enabled);
		Assert.True (flares.enabled);
		Assert.Equal ("flare_full", sprite.spriteName);
		Assert.Equal (Color.white, sprite.color);
		Tap ("Flare");
		Assert.False (bloom.enabled || flares.enabled);
		Assert.Equal ("flare_half", sprite.spriteName);
		Assert.Equal (Dim, sprite.color);
	}

	/// <summary>
	/// From half, three taps give full with a range top of 2, then off with zero intensity and a
	/// dim sprite, then half with a range top of 1.
	/// </summary>
	[Fact]
	public void LightGoesFullThenOffThenHalf () {
		LightFlicker flicker = Get<LightFlicker> ("Point Light");
		UISprite sprite = Get<UISprite> ("Light");
		Tap ("Light");
		Assert.True (flicker.enabled);
		Assert.Equal (2f, flicker.flickerRange.y);
		Assert.Equal ("light_full", sprite.spriteName);
		Tap ("Light");
		Assert.False (flicker.enabled);
		Assert.Equal (0f, Get<Light> ("Point Light").intensity);
		Assert.Equal ("light_off", sprite.spriteName);
		Assert.Equal (Dim, sprite.color);
		Tap ("Light");
		Assert.True (flicker.enabled);
		Assert.Equal (1f, flicker.flickerRange.y);
		Assert.Equal ("light_half", sprite.spriteName);
	}

	/// <summary>
	/// From orbit, three taps give gyro, then neither with a dim sprite, then orbit with a white
	/// sprite.
	/// </summary>
	[Fact]
	public void MoveGoesGyroThenStillThenOrbit () {
		RotateAround orbit = Get<RotateAround> ("Main Camera");
		Parallax gyro = Get<Parallax> ("Main Camera");
		UISprite sprite = Get<UISprite> ("Move");
		Tap ("Move");
		Assert.False (orbit.enabled);
		Assert.True (gyro.enabled);
		Assert.Equal ("move_gyro", sprite.spriteName);
		Tap ("Move");
		Assert.False (orbit.enabled || gyro.enabled);
		Assert.Equal ("move_around", sprite.spriteName);
		Assert.Equal (Dim, sprite.color);
		Tap ("Move");
		Assert.True (orbit.enabled);
		Assert.Equal (Color.white, sprite.color);
	}

	/// <summary>
	/// After one tap and then three more, the fifth tap returns the light to its starting colour
	/// and turns the sprite red.
	/// </summary>
	[Fact]
	public void FogTintsTheLightBokehDustAndSprite () {
		Tap ("Fog");
		Assert.Equal (Rgba (0, 20, 180, 255), Get<Light> ("Point Light").color);
		Assert.Equal (Rgba (20, 105, 205, 255), Material ("Bokeh Particles").GetColor ("_TintColor"));
		Assert.Equal (Rgba (25, 160, 255, 65), Material ("Dust Particles").GetColor ("_TintColor"));
		Assert.Equal (Rgba (0, 180, 255, 255), Get<UISprite> ("Fog").color);
		Tap ("Fog", 3);
		Assert.Equal (Rgba (140, 60, 0, 255), Get<Light> ("Point Light").color);
		Tap ("Fog");
		Assert.Equal (Rgba (180, 0, 0, 255), Get<Light> ("Point Light").color);
		Assert.Equal (Rgba (255, 0, 0, 255), Get<UISprite> ("Fog").color);
	}

	[Fact]
	public void EnergyLineTurnsOffAfterFireAndBackToRed () {
		ColorsHandler colors = Get<ColorsHandler> ("Handlers");
		UISprite sprite = Get<UISprite> ("Line1");
		Tap ("Line1");
		Assert.Equal (Rgba (25, 160, 255, 255), colors.trailMatA.GetColor ("_TintColor"));
		Assert.Equal (Rgba (25, 160, 255, 65), colors.lightMatA.GetColor ("_TintColor"));
		Assert.Equal (Rgba (25, 160, 255, 235), colors.sparklesMatA.GetColor ("_TintColor"));
		Assert.Equal (Rgba (0, 180, 255, 255), sprite.color);
		Tap ("Line1", 4);
		Assert.False (Active ("Line 1 Sparkles"));
		Assert.Equal ("line_off", sprite.spriteName);
		Assert.Equal (Color.white, sprite.color);
		Assert.True (Active ("Line 2 Sparkles"));
		Tap ("Line1");
		Assert.True (Active ("Line 1 Sparkles"));
		Assert.Equal ("line1_on", sprite.spriteName);
		Assert.Equal (Rgba (255, 100, 100, 255), colors.trailMatA.GetColor ("_TintColor"));
		Tap ("Line2");
		Assert.Equal (Rgba (60, 255, 50, 225), colors.trailMatB.GetColor ("_TintColor"));
	}

	[Fact]
	public void FlowShowsAloneWithItsSpriteBright () {
		Tap ("Flow3");
		// Only flow 3 is active and bright; the others, flow 1 included, are hidden and dim.
		for (int i = 1; i <= 7; i++) {
			Assert.Equal (i == 3, Active ("Flow " + i + " Effect"));
			Assert.Equal (i == 3 ? Color.white : Dim, Get<UISprite> ("Flow" + i).color);
		}
	}

	[Fact]
	public void PowerHidesTheMenuAndMenuTogglesIt () {
		// Power hides the menu, and each Menu tap then flips it.
		Tap ("Power");
		Assert.False (Active ("Menu Anchor"));
		Tap ("Menu");
		Assert.True (Active ("Menu Anchor"));
		Tap ("Menu");
		Assert.False (Active ("Menu Anchor"));
	}

	[Fact]
	public void SwipesChangeTheOrbitFactor () {
		RotateAround orbit = Get<RotateAround> ("Main Camera");
		// Each swipe steps the factor by 0.25 from 0.5. A right swipe gives 0.75 and two lefts
		// give 0.25. Over 30 frames the camera should then turn 30 × 0.25 = 7.5 degrees.
		Run ("swipe RIGHT");
		Assert.Equal (0.75f, orbit.RotationSpeedMod);
		Run ("swipe LEFT");
		Run ("swipe LEFT");
		Assert.Equal (0.25f, orbit.RotationSpeedMod);
		Vector3 before = Camera ().position;
		Run ("frames 30");
		Assert.Equal (30f * 0.25f, Turn (before, Camera ().position), 1);
	}

	[Fact]
	public void DragMovesTheAttractorsUnderTheFinger () {
		// The expected y is Scene.Height − 400, so the drag's y is flipped against the screen
		// height; both attractors sit at depth 10.
		Run ("drag 300,400");
		Near (new Vector3 (300, Scene.Height - 400, 10), scene.Find ("Attractor 1").transform.position);
		Near (new Vector3 (300, Scene.Height - 400, 10), scene.Find ("Attractor 2").transform.position);
	}

	[Fact]
	public void OneLineTapsStepThroughColours () {
		// The first tap gives red and starts the particle system playing; the second gives blue;
		// three more taps reach the fifth colour. Emission alpha stays 0.
		Tap ("1line");
		Assert.Equal (Rgba (255, 0, 0, 0), Material ("1line Aline").GetColor ("_EmisColor"));
		Assert.Equal (Rgba (255, 100, 100, 255), Material ("1line pc").GetColor ("_TintColor"));
		Assert.True (Get<ParticleSystem> ("1line one").isPlaying);
		Tap ("1line");
		Assert.Equal (Rgba (0, 180, 255, 0), Material ("1line Aline").GetColor ("_EmisColor"));
		Assert.Equal (Rgba (25, 160, 255, 255), Material ("1line pc").GetColor ("_TintColor"));
		Tap ("1line", 3);
		Assert.Equal (Rgba (255, 125, 0, 0), Material ("1line Aline").GetColor ("_EmisColor"));
		Assert.Equal (Rgba (255, 120, 50, 255), Material ("1line pc").GetColor ("_TintColor"));
	}

	[Fact]
	public void SelectorTurnsItsPairOnAndTheOthersOff () {
		// The selected type enables both its effect and its b partner and takes the 150 grey; the
		// others are disabled and take the translucent 118 grey.
		Tap ("type6");
		Assert.True (Get<Hayate> ("type6 effect").enabled && Get<Hayate> ("type6b effect").enabled);
		Assert.True (Get<Renderer> ("type6 effect").enabled && Get<Renderer> ("type6b effect").enabled);
		Assert.False (Get<Hayate> ("type1 effect").enabled);
		Assert.False (Get<Renderer> ("type5 effect").enabled);
		Assert.Equal (Rgba (150, 150, 150, 255), Material ("type6").GetColor ("_Color"));
		Assert.Equal (Rgba (118, 118, 118, 150), Material ("type1").GetColor ("_Color"));
		Tap ("type1");
		Assert.True (Get<Hayate> ("type1 effect").enabled && Get<Hayate> ("type1b effect").enabled);
		Assert.False (Get<Hayate> ("type6 effect").enabled || Get<Renderer> ("type6b effect").enabled);
		Assert.Equal (Rgba (150, 150, 150, 255), Material ("type1").GetColor ("_Color"));
		Assert.Equal (Rgba (118, 118, 118, 150), Material ("type6").GetColor ("_Color"));
	}

	[Fact]
	public void CameraPointMovesTheCameraTowardTheTarget () {
		// One tap moves the camera a single Lerp step of deltaTime × 0.5 toward the target.
		Vector3 before = Camera ().position;
		Tap ("CameraPoint");
		Near (Vector3.Lerp (before, scene.Find ("Camera Point Target").transform.position, Time.deltaTime * .5f), Camera ().position);
	}

	[Fact]
	public void FpsLabelShowsTheLimitersRate () {
		// With the 30 fps cap, 1000 / 30 gives the 33.3 ms.
		Run ("frames 100");
		Assert.Equal ("33.3 ms (30 fps)", GUI.labelText);
	}

	[Fact]
	public void SpinnerTurnsWhileEnabledAndOrbiterCircles () {
		Transform spinner = scene.Find ("Spinner").transform;
		Transform orbiter = scene.Find ("Orbiter").transform;
		// Over 30 frames the spinner turns −10 degrees and the orbiter turns 30; after
		// SetRotation(false), the spinner's facing must hold.
		Vector3 facing = spinner.forward, place = orbiter.position;
		Run ("frames 30");
		Assert.Equal (-10f, Turn (facing, spinner.forward), 1);
		Assert.Equal (30f, Turn (place, orbiter.position), 1);
		Get<Rotate> ("Spinner").SetRotation (false);
		facing = spinner.forward;
		Run ("frames 30");
		Near (facing, spinner.forward);
	}

	[Fact]
	public void OrbitCirclesTheTargetAndFacesItWhenReEnabled () {
		// At the starting factor of 0.5, 30 frames give 15 degrees. After CameraPoint pulls the
		// camera aside, three Move taps bring back the orbit, which must face the origin.
		Vector3 before = Camera ().position;
		Run ("frames 30");
		Assert.Equal (30f * 0.5f, Turn (before, Camera ().position), 1);
		Tap ("CameraPoint");
		Tap ("Move", 3);
		Faces (Vector3.zero, Camera ());
	}

	[Fact]
	public void LightFlickersWithinItsRange () {
		// Each of five frames must give a new intensity within 0.5 to 1.
		Light light = Get<Light> ("Point Light");
		float last = light.intensity;
		for (int i = 0; i < 5; i++) {
			Run ("frames 1");
			Assert.InRange (light.intensity, 0.5f, 1f);
			Assert.NotEqual (last, light.intensity);
			last = light.intensity;
		}
	}

	[Fact]
	public void ParallaxEasesTowardTheTilt () {
		// One tap selects gyro. A tilt of 0.5 held for 300 frames must shift x by more than 0.4 ×
		// sensitivity, four fifths of 0.5 × sensitivity.
		Tap ("Move");
		Vector3 start = Camera ().position;
		Run ("tilt 0.5,0,0");
		Run ("frames 300");
		Assert.True (Camera ().position.x - start.x > 0.4f * Get<Parallax> ("Main Camera").sensitivity);
		Faces (Vector3.zero, Camera ());
	}
}
