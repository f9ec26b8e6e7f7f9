/*
 * Runs the game scene frame by frame with faked touches, gyroscope attitude and frame lengths,
 * then checks the joystick objects, the camera's local angles, the zoom view and crosshair alpha,
 * the gyro camera's parents and the fps label text. Settings in PlayerPrefs and
 * SystemInfo.supportsGyroscope are set before LoadGame in each test that needs them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The joystick, the camera drag, zoom, the gyro camera and the fps label.</summary>
public class AimingTests : EngineTest
{
	/// <summary>
	/// Replaces every touch with one finger (id 0) at the given screen pixel and runs exactly one
	/// frame, so each call is one frame of that finger; the default Stationary phase stands for a
	/// finger held still.
	/// </summary>
	static void Hold(float x, float y, TouchPhase phase = TouchPhase.Stationary)
	{
		Input.SetTouches(new UnityEngine.Touch(0, new Vector2(x, y), phase));
		Engine.Frame();
	}

	[Fact]
	public void ATouchInsideTheFieldPlacesTheJoystickAndLiftingHidesIt()
	{
		LoadGame();
		Engine.Frame();
		GameObject stick = Scene.Find("joystik"), area = Scene.Find("joystik_obszar");
		Assert.False(stick.activeSelf || area.activeSelf);
		// On the default 1280-pixel-wide screen, a touch at x 1000 places no joystick, while one
		// at x 320 does.
		Hold(1000, 300, TouchPhase.Began);
		Assert.False(stick.activeSelf);
		Hold(320, 300, TouchPhase.Began);
		Assert.True(stick.activeSelf && area.activeSelf);
		// The area sits at the touch in viewport units: 320 / 1280 = 0.25 across and 300 / 720 up.
		Assert.Equal(0.25f, area.transform.position.x, 4);
		Assert.Equal(300f / 720, area.transform.position.y, 4);
		// The x bounds are 0.25 - 0.1 and 0.25 + 0.1, and maxY is the touch height plus 0.17.
		Assert.Equal((0.15f, 0.35f), (joy_kamera.minX, joy_kamera.maxX));
		Assert.Equal(300f / 720 + 0.17f, joy_kamera.maxY, 4);
		Assert.Equal(new Vector3(320, 300, 0), joy_kamera.lastMousePosition);
		// SetTouches with no arguments lifts the finger, so the next frame sees no touches.
		Input.SetTouches();
		Engine.Frame();
		Assert.False(stick.activeSelf || area.activeSelf);
		opcje.uderzyl = true;
		Hold(320, 300, TouchPhase.Began);
		Assert.False(stick.activeSelf);
	}

	[Fact]
	public void InGyroModeTouchesPlaceNoJoystick()
	{
		PlayerPrefs.SetInt("czygyro", 1);
		LoadGame();
		Engine.Frame();
		Hold(320, 300, TouchPhase.Began);
		Assert.False(Scene.Find("joystik").activeSelf);
	}

	[Fact]
	public void ADragTurnsTheCameraByTheFormulaWithinThePitchBounds()
	{
		GameScene scene = LoadGame();
		Engine.Frame();
		Transform camera = scene.kamera.transform;
		Hold(320, 360, TouchPhase.Began);
		Assert.Equal(Vector3.zero.x, camera.localEulerAngles.y, 3);
		Hold(384, 396, TouchPhase.Moved);
		// 7 / 2 is integer division, so i is 3, not 3.5.
		float i = 7 / 2;
		// y 396 is 0.55 of 720, so (0.55 - 0.33) / 0.34 - 0.5 ≈ 0.147, times -3 gives about -0.44
		// degrees, which localEulerAngles reports as about 359.56.
		Assert.Equal(360 + ((0.55f - 0.33f) / 0.34f - 0.5f) * -i, camera.localEulerAngles.x, 2);
		// x 384 is 0.3 of 1280, 0.05 past 0.25, so 0.05 / 0.2 × 3 gives 0.75 degrees of yaw.
		Assert.Equal((0.05f / 0.2f) * i, camera.localEulerAngles.y, 2);
		float yaw = camera.localEulerAngles.y;
		// A finger held still off-centre is expected to add the same 0.75 degrees again on each
		// frame.
		Hold(384, 396);
		Assert.Equal(yaw + 0.75f, camera.localEulerAngles.y, 2);

		joy_zoom.zoom = true;
		yaw = camera.localEulerAngles.y;
		Hold(384, 396);
		// With joy_zoom.zoom set, the same offset turns only 0.25 degrees per frame.
		Assert.Equal(yaw + 0.25f, camera.localEulerAngles.y, 2);
		joy_zoom.zoom = false;

		Hold(600, 700, TouchPhase.Moved);
		yaw = camera.localEulerAngles.y;
		Hold(600, 700);
		// At x 600, y 700 each held frame is expected to add 3 degrees of yaw.
		Assert.Equal(yaw + 2 * 1.5f, camera.localEulerAngles.y, 2);
		for (int f = 0; f < 100; f++) Hold(600, 700);
		// 270 is -90 degrees wrapped into [0, 360); after 100 frames the pitch stays near it, and
		// dragging to y 0 drives it to about 60 to 62 instead.
		Assert.InRange(camera.localEulerAngles.x, 270, 274.01f);
		Hold(320, 0, TouchPhase.Moved);
		for (int f = 0; f < 100; f++) Hold(320, 0);
		Assert.InRange(camera.localEulerAngles.x, 59.99f, 62);

		Quaternion still = camera.localRotation;
		// A touch that begins at x 1200 turns nothing when it moves; once opcje.uderzyl is set, a
		// touch at x 320 turns nothing either.
		Hold(1200, 300, TouchPhase.Began);
		Hold(1250, 400, TouchPhase.Moved);
		Assert.Equal(0, Quaternion.Angle(still, camera.localRotation), 2);
		camera.localEulerAngles = new Vector3(10, 0, 0);
		still = camera.localRotation;
		opcje.uderzyl = true;
		Hold(320, 0, TouchPhase.Began);
		Hold(400, 400, TouchPhase.Moved);
		Assert.Equal(0, Quaternion.Angle(still, camera.localRotation), 2);
	}

	[Fact]
	public void InGyroModeADragLeavesTheCameraAlone()
	{
		PlayerPrefs.SetInt("czygyro", 1);
		SystemInfo.supportsGyroscope = false;
		GameScene scene = LoadGame();
		Engine.Frame();
		Hold(320, 360, TouchPhase.Began);
		Hold(600, 700, TouchPhase.Moved);
		Assert.Equal(0, Quaternion.Angle(Quaternion.identity, scene.kamera.transform.localRotation), 3);
	}

	[Fact]
	public void ZoomNarrowsTheViewAndFadesTheChosenCrosshairThenBack()
	{
		GameScene scene = LoadGame();
		Engine.Frame();
		Camera view = scene.kamera.camera;
		GUITexture chosen = Scene.Find("celownik2").guiTexture, other = Scene.Find("celownik1").guiTexture;
		Animation arm = Scene.Find("rekazpistoletem").animation;
		Touch(At(scene.polezoom));
		Assert.True(arm.IsPlaying("rekazpistoletem_zoomuj"));
		Touch(At(scene.polezoom));
		Assert.True(joy_zoom.zoom);
		// Engine.Run(0.6f) runs 0.6 seconds of game time, after which the view is expected at 24
		// degrees and the chosen crosshair faded out.
		Engine.Run(0.6f);
		Assert.Equal(24, view.fieldOfView);
		Assert.InRange(chosen.color.a, -0.05f, 0.001f);
		Assert.Equal(0.5f, other.color.a);
		Assert.True(arm.IsPlaying("rekazpistoletem_zoomuj_luz"));
		Touch(At(scene.polezoom));
		Assert.True(arm.IsPlaying("rekazpistoletem_oddal"));
		Engine.Run(0.7f);
		Assert.False(joy_zoom.zoom);
		Assert.Equal(60, view.fieldOfView);
		Assert.InRange(chosen.color.a, 1, 1.05f);
		Assert.True(arm.IsPlaying("rekazpistoletem_luz"));
	}

	[Fact]
	public void TheGyroCameraFollowsTheAttitudeUntilThePlayerDies()
	{
		PlayerPrefs.SetInt("czygyro", 1);
		// umarl is 1 at load and is expected back at 0 after the first frame.
		PlayerPrefs.SetInt("umarl", 1);
		GameScene scene = LoadGame();
		Transform camera = scene.kamera.transform;
		Vector3 place = camera.position;
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("umarl"));
		Assert.Equal("GyroCamParent", camera.parent.name);
		Assert.Equal("GyroCamGrandParent", camera.parent.parent.name);
		Assert.Equal("kamerabank", camera.parent.parent.parent.name);
		// Moving the camera under the gyro parents leaves its world position where it was.
		Assert.Equal(0, Vector3.Distance(place, camera.position), 4);
		Assert.Equal(0, Quaternion.Angle(Quaternion.Euler(90, 180, 0), camera.parent.rotation), 2);
		Input.gyro.attitude = Quaternion.Euler(10, 20, 30);
		Engine.Frame();
		// (0, 0, 1, 0) is a 180-degree turn about z, so the camera's local rotation is the
		// attitude followed by that turn.
		Assert.Equal(0, Quaternion.Angle(Input.gyro.attitude * new Quaternion(0, 0, 1, 0), camera.localRotation), 2);
		PlayerPrefs.SetInt("umarl", 1);
		// Once umarl is 1 again and 2 seconds pass, a new attitude no longer moves the camera,
		// which keeps the rotation from Euler(10, 20, 30).
		Engine.Run(2);
		Input.gyro.attitude = Quaternion.Euler(-40, 0, 0);
		Engine.Frame();
		Assert.Equal(0, Quaternion.Angle(Quaternion.Euler(10, 20, 30) * new Quaternion(0, 0, 1, 0), camera.localRotation), 2);
	}

	[Fact]
	public void ClassicModeOrNoGyroscopeLeavesTheCameraToTheJoystick()
	{
		GameScene scene = LoadGame();
		Input.gyro.attitude = Quaternion.Euler(10, 20, 30);
		Engine.Run(1);
		Assert.Equal("kamerabank", scene.kamera.transform.parent.name);
		Assert.Equal(0, Quaternion.Angle(Quaternion.identity, scene.kamera.transform.localRotation), 3);
		// The second half loads again with czygyro 1 but no gyroscope: the camera goes under
		// GyroCamParent, yet its local rotation stays identity.
		Engine.Reset();
		PlayerPrefs.SetInt("czygyro", 1);
		SystemInfo.supportsGyroscope = false;
		scene = LoadGame();
		Input.gyro.attitude = Quaternion.Euler(10, 20, 30);
		Engine.Run(1);
		Assert.Equal("GyroCamParent", scene.kamera.transform.parent.name);
		Assert.Equal(0, Quaternion.Angle(Quaternion.identity, scene.kamera.transform.localRotation), 3);
	}

	[Fact]
	public void TheFpsLabelShowsTheRateOfTheFramesGiven()
	{
		// Builds an object named fps holding a GUIText and a test_fps script.
		GUIText label = Scene.Make("fps", typeof(GUIText), typeof(test_fps)).guiText;
		// With 0.02 as the frame length there are 50 frames a second, so the label should read 45
		// to 50; frames of 0.05 give 20.
		Engine.Run(1, 0.02f);
		Assert.InRange(float.Parse(label.text, System.Globalization.CultureInfo.InvariantCulture), 45, 50.01f);
		Engine.Run(1, 0.05f);
		Assert.InRange(float.Parse(label.text, System.Globalization.CultureInfo.InvariantCulture), 16, 20.01f);
	}
}
