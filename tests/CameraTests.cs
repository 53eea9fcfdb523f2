/*
 * Checks the two camera scripts of the driving levels. One is a button that cycles through camera
 * setups. The other is a trigger that pulls the following camera out while it raises gravity to
 * -40, then returns both.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
	[Fact]
	public void CameraButtonCyclesMainCamThenCam1ThenBothThenMainCam()
	{
		Scene.Load("Level1");
		CameraSwitchScript script = Inspector.Add<CameraSwitchScript>();
		Camera main = script.MC.AddComponent<Camera>();
		VehicleCamera follow = script.MC.AddComponent<VehicleCamera>();
		// Both extra cameras start off, so every change after a press comes from the press itself.
		script.Cam1.SetActive(false);
		script.Cam2.SetActive(false);

		script.CamButtonDown();
		Assert.True(script.Cam1.activeSelf && !script.Cam2.activeSelf && !main.enabled && !follow.enabled);
		script.CamButtonDown();
		Assert.True(script.Cam1.activeSelf && script.Cam2.activeSelf);
		script.CamButtonDown();
		Assert.True(!script.Cam1.activeSelf && !script.Cam2.activeSelf && main.enabled && follow.enabled);
	}

	[Fact]
	public void TriggerPullsTheCameraOutTo35ThenBackToTheSceneRestingDistance()
	{
		// The camera starts at 9.76 in all three scenes, but it must settle at each scene's own
		// resting distance, which differs in two of them.
		foreach (var scene in new[] { new { name = "OldCar", rest = 5.5f }, new { name = "SLR", rest = 7.8f }, new { name = "Level5", rest = 9.76f } }) {
			Scene.Load(scene.name);
			CamDistanceScript script = Inspector.Add<CamDistanceScript>();
			VehicleCamera follow = script.MC.AddComponent<VehicleCamera>();
			follow.distance = 9.76f;

			Collider rock = new GameObject("Rock").AddComponent<Collider>();
			script.gameObject.SendMessage("OnTriggerEnter", rock);
			Assert.Equal(-40, Physics.gravity.y);
			Engine.Frame(0.25f);
			// A single frame moves it from 9.76 to 9.96, a step of 0.2.
			Assert.Equal(9.96f, follow.distance, 3);

			float farthest = 0;
			for (int i = 0; i < 530; i++) {
				// Entered again on the way back in: out to 35 once more, then back to rest.
				if (i == 130) script.gameObject.SendMessage("OnTriggerEnter", rock);
				Engine.Frame(0.25f);
				farthest = System.Math.Max(farthest, follow.distance);
			}
			// The 0.2 allowed above 35 leaves room for one step of the size seen on the first
			// frame.
			Assert.InRange(farthest, 35f, 35.2f);
			Assert.InRange(follow.distance, scene.rest - 0.15f, scene.rest);
			// By the end, gravity is back to -10 from the -40 set on entry.
			Assert.Equal(new Vector3(0, -10, 0), Physics.gravity);
		}
	}
}
