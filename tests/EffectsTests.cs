/*
 * Drives each effect script through fixed-length frames and checks what it leaves behind: lights
 * switched on, rotations, console text or blit results. Each test begins with Scene.Load, which
 * also resets the time scale and preferences. It then adds its script through Inspector and sends
 * Unity messages by name with SendMessage.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class EffectsTests
{
	[Fact]
	public void StrobeLightsEachLightInTurnRoundAndRound()
	{
		Scene.Load("Level1");
		DiscoLightScript script = Inspector.Add<DiscoLightScript>();
		// With timeVar at 0.5 and half-second frames, the asserts below expect each light to stay
		// lit for two frames: on at intensity 1 after the first, raised to 8 after the second.
		script.timeVar = 0.5f;
		GameObject[] lights = { script.Light1, script.Light2, script.Light3, script.Light4, script.Light5, script.Light6 };
		foreach (GameObject light in lights) {
			// Each light object gets a Light component so its intensity can be read, and all start
			// switched off.
			light.AddComponent<Light>();
			light.SetActive(false);
		}

		// Seven passes over six lights: i % 6 sends the seventh pass (i = 6) back to Light1, which
		// shows the strobe wraps round.
		for (int i = 0; i < 7; i++) {
			Light light = lights[i % 6].light;
			Engine.Frame(0.5f);
			Assert.True(light.gameObject.activeSelf && light.intensity == 1);
			Engine.Frame(0.5f);
			Assert.Equal(8, light.intensity);
			Assert.Single(System.Array.FindAll(lights, l => l.activeSelf));
		}
	}

	[Fact]
	public void DiscoLightsFollowTheOldCarInAndOut()
	{
		Scene.Load("OldCar");
		DiscoSwitch script = Inspector.Add<DiscoSwitch>();
		script.DiscoLights.SetActive(false);
		GameObject wheel = new GameObject("Wheel");
		// The collider sits on a child of an object named OldCar, so the switch is expected to
		// recognise the car through its parent.
		wheel.transform.parent = new GameObject("OldCar").transform;
		Collider car = wheel.AddComponent<Collider>();

		script.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.True(script.DiscoLights.activeSelf);
		script.gameObject.SendMessage("OnTriggerExit", car);
		Assert.False(script.DiscoLights.activeSelf);
	}

	[Fact]
	public void CarSetsTheHurdleFireAndAllItsChildrenGoing()
	{
		Scene.Load("Level5");
		HurdleFire fire = Inspector.Add<HurdleFire>();
		GameObject flame = new GameObject("Flame"), spark = new GameObject("Spark");
		flame.transform.parent = fire.transform;
		// Spark is a grandchild of the fire, so the test covers activation below the direct
		// children.
		spark.transform.parent = flame.transform;
		flame.SetActive(false);
		spark.SetActive(false);
		GameObject car = new GameObject("Car");
		car.tag = "car";
		GameObject bumper = new GameObject("Bumper");
		bumper.transform.parent = car.transform;

		fire.gameObject.SendMessage("OnTriggerEnter", bumper.AddComponent<Collider>());

		Assert.True(flame.activeSelf && spark.activeSelf);
	}

	[Fact]
	public void ColliderThatIsNotTheCarTriggersNothing()
	{
		Scene.Load("OldCar");
		Collider rock = new GameObject("Rock").AddComponent<Collider>();
		DiscSpotScript spot = Inspector.Add<DiscSpotScript>();
		// Limo gets a Rigidbody only so that isKinematic can be read in the final assert.
		spot.Limo.AddComponent<Rigidbody>();
		DiscoSwitch discoSwitch = Inspector.Add<DiscoSwitch>();
		HurdleFire fire = Inspector.Add<HurdleFire>();
		GameObject flame = new GameObject("Flame");
		flame.transform.parent = fire.transform;
		foreach (GameObject hidden in new[] { spot.ParkingCircle, spot.LevelCompleteDialog, discoSwitch.DiscoLights, flame }) {
			hidden.SetActive(false);
		}

		// The same untagged, unparented Rock collider enters all three triggers.
		foreach (Component c in new Component[] { spot, discoSwitch, fire }) {
			c.gameObject.SendMessage("OnTriggerEnter", rock);
		}

		Assert.False(spot.ParkingCircle.activeSelf || spot.LevelCompleteDialog.activeSelf || spot.Limo.rigidbody.isKinematic);
		Assert.False(discoSwitch.DiscoLights.activeSelf || flame.activeSelf);
	}

	[Fact]
	public void CylinderTurnsAboutYEveryFrame()
	{
		Scene.Load("Level6");
		CylinderRotate script = Inspector.Add<CylinderRotate>();

		Engine.Frame(0.25f);
		Quaternion once = script.Cylinder.transform.rotation;
		Engine.Frame(0.25f);
		Quaternion twice = script.Cylinder.transform.rotation;

		Assert.True(once.x == 0 && once.z == 0 && twice.x == 0 && twice.z == 0);
		// A quaternion's y is sin(angle/2), so sin(π/360) means a 1° turn about Y after one
		// 0.25-second frame.
		Assert.Equal(System.Math.Sin(System.Math.PI / 360), once.y, 5);
		// A 2° turn gives sin(π/180) ≈ 1.99996 × sin(π/360), so this bound checks that the second
		// frame adds an equal step.
		Assert.True(twice.y > 1.9 * once.y);
	}

	[Fact]
	public void CountdownFallsByDeltaTimeAndStopsAtZero()
	{
		Scene.Load("Level1");
		GameTimerScript script = Inspector.Add<GameTimerScript>();
		script.timeRemaining = 0.5f;
		StringWriter output = Scene.Output();

		// Four 0.25-second frames: two print the remaining 0.5 and 0.25, then the countdown
		// reaches 0 and prints no further lines.
		Scene.Frames(4);

		Assert.Equal(0, script.timeRemaining);
		Assert.Equal("Waitting...0.5\nWaitting...0.25\n", output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void ImageEffectsDrawTheSourceThroughTheirMaterial()
	{
		Scene.Load("Level1");
		Shader sepiaShader = new Shader();
		SepiaToneEffect sepia = Inspector.Add<SepiaToneEffect>();
		sepia.shader = sepiaShader;
		VortexEffect vortex = Inspector.Add<VortexEffect>();
		TwirlEffect twirl = Inspector.Add<TwirlEffect>();
		twirl.angle = 30;
		RenderTexture source = new RenderTexture();

		foreach (Component effect in new Component[] { sepia, vortex, twirl }) {
			RenderTexture destination = new RenderTexture();
			effect.gameObject.SendMessage("OnRenderImage", source, destination);
			Assert.Same(source, destination.blitSource);
			if (effect == sepia) {
				Assert.Same(sepiaShader, destination.blitMaterial.shader);
			} else if (effect == vortex) {
				// Vortex has no fields set, so angle 50 and radius 0.4 are its own values; twirl's
				// 30 comes from the angle set above.
				Assert.Equal(50, destination.blitMaterial.GetFloat("_Angle"));
				Assert.Equal(new Vector4(0.5f, 0.5f, 0.4f, 0.4f), destination.blitMaterial.GetVector("_CenterRadius"));
			} else {
				Assert.Equal(30, destination.blitMaterial.GetFloat("_Angle"));
				Assert.Equal(new Vector4(0.5f, 0.5f, 0.3f, 0.3f), destination.blitMaterial.GetVector("_CenterRadius"));
			}
		}
	}
}
