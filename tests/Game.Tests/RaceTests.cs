/*
 * Plays the carRun scene with a chosen car and level and drives it the way a player would. Input
 * comes from the host's pressed keys and tilt and from calling the on-screen EventTriggers
 * directly. The tests then read wheel torques, steer angles and friction, the cameras, the engine
 * sounds in BGSound.Instance, and PlayerPrefs. Most checks follow one Frames call, because the car
 * scripts act only in the host's FixedUpdate and Update passes.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
	/// <summary>
	/// A car counts as present when GameObject.Find returns it by its name in Scenes.CarNames.
	/// </summary>
	static bool Active(int car) { return GameObject.Find(Scenes.CarNames[car]) != null; }

	[Fact]
	public void RaceStartShowsTheSteeringWheelStartsTheEngineAndActivatesTheCarsOfTheLevel()
	{
		// Car 1 on level 6, with tilt control and sound left at their defaults. The test expects
		// the steering wheel image, the sound-on icon, the engine playing, and only cars 0 to 2
		// present.
		Race(1, 6);

		Assert.True(Get<RawImage>("steeringHandle").enabled);
		Assert.False(Get<RawImage>("leftHandle").enabled);
		Assert.Equal("volOnIcon", Get<RawImage>("r1").texture.name);
		Assert.True(Get<AudioSource>("HighAcc").isPlaying);
		Assert.Equal(new[] { true, true, true, false, false, false }, Enumerable.Range(0, 6).Select(Active));
	}

	[Fact]
	public void RaceStartFollowsButtonModeSoundOffAndTheSixthCar()
	{
		Load("splash");
		// The splash menu's toggles switch to button control and turn the sound off before the
		// race. The level and car are set directly instead of through ChooseLevel.
		Click("Menu", "tiltOnOff");
		Click("Menu", "soundOnOff");
		PlayerPrefs.SetInt("car_seleted", 5);
		PlayerPrefs.SetInt("Level", 16);
		Load("carRun");

		Assert.False(Get<RawImage>("steeringHandle").enabled);
		Assert.True(Get<RawImage>("rightHandle").enabled);
		Assert.Equal("volOffText", Get<RawImage>("r2").texture.name);
		Assert.False(Get<AudioSource>("HighAcc").isPlaying);
		// On level 16 cars 0 to 3 are present and car 4 is absent, while the chosen car 5 is
		// present, tagged Player and driven by CarDriver.
		Assert.Equal(new[] { true, true, true, true, false, true }, Enumerable.Range(0, 6).Select(Active));
		Assert.Equal("Player", GameObject.Find("car Suv final 6").tag);
		Assert.True(Get<CarDriver>("car Suv final 6").enabled);
	}

	[Fact]
	public void ChosenCarIsThePlayerAndTheOthersAreOpponents()
	{
		// The chosen car's own opponent script, EnemyCar2, is off. The other cars are tagged
		// Enemy, their CarDriver is off and their opponent scripts are on. After one frame,
		// opponent car 3 has a steer angle other than zero on FL3.
		CarDriver player = Race(1, 6);

		Assert.Equal("Player", player.gameObject.tag);
		Assert.True(player.enabled);
		Assert.False(Get<EnemyCar2>("fianl suv 2").enabled);
		foreach (string car in new[] { "final Suv 1", "3rd fianl Suv" })
		{
			Assert.Equal("Enemy", GameObject.Find(car).tag);
			Assert.False(Get<CarDriver>(car).enabled);
		}
		Assert.True(Get<EnemyCar1>("final Suv 1").enabled);
		Assert.True(Get<EnemyCar3>("3rd fianl Suv").enabled);
		Frames();
		Assert.NotEqual(0, Get<WheelCollider>("FL3").steerAngle);
	}

	[Fact]
	public void UpKeyAndAcceleratorDriveTheCarAndHandTheSpeedToTheEngineSound()
	{
		CarDriver car = Race(0, 1);
		WheelCollider rear = Get<WheelCollider>("RL1");

		// Holding up for five frames must give 40 of motor torque and no brake on RL1, and the
		// car's speed must reach BGSound.
		Host.Keys.Add("up");
		Frames(5);
		Assert.Equal(40, rear.motorTorque);
		Assert.Equal(0, rear.brakeTorque);
		Assert.True(car.rigidbody.velocity.magnitude > 0);
		Assert.Equal(car.speed, BGSound.Instance.CurentSpeed);
		Host.Keys.Remove("up");
		Frames();
		// Letting go gives 0 of torque and 15 of brake.
		Assert.Equal((0f, 15f), (rear.motorTorque, rear.brakeTorque));

		// The on-screen accelerator gives the same 40 of torque and sets IsACCELARATING while it
		// is held.
		Get<EventTrigger>("accelerate").OnPointerDown(null);
		Frames();
		Assert.Equal(40, rear.motorTorque);
		Assert.True(BGSound.Instance.IsACCELARATING);
		Get<EventTrigger>("accelerate").OnPointerUp(null);
		Frames();
		Assert.Equal(0, rear.motorTorque);
		Assert.False(BGSound.Instance.IsACCELARATING);
	}

	[Fact]
	public void TopSpeedCutsTheTorqueReverseAndBrakeButtonsAndSpaceBrake()
	{
		CarDriver car = Race(0, 1);
		WheelCollider rear = Get<WheelCollider>("RR1");

		// A speed of 20 with up held cuts the torque to 0 and brakes with 15, as when no key is
		// pressed.
		car.rigidbody.velocity = new Vector3(20, 0, 0);
		Host.Keys.Add("up");
		Frames();
		Assert.Equal((0f, 15f), (rear.motorTorque, rear.brakeTorque));
		Host.Keys.Clear();

		car.rigidbody.velocity = new Vector3();
		// From rest, the brake button reverses with -15 of torque and no brake. The button is let
		// go before down is pressed, so the next -15 comes from the key alone.
		Get<EventTrigger>("brake").OnPointerDown(null);
		Frames();
		Assert.Equal((-15f, 0f), (rear.motorTorque, rear.brakeTorque));
		Get<EventTrigger>("brake").OnPointerUp(null);
		Host.Keys.Add("down");
		Frames();
		Assert.Equal(-15, rear.motorTorque);

		// Space sets 20000 of brake and lowers the rear grip to 0.04 forward and 0.08 sideways.
		Host.Keys.Add("space");
		Frames();
		Assert.Equal((0f, 20000f), (rear.motorTorque, rear.brakeTorque));
		Assert.Equal(0.04f, rear.forwardFriction.stiffness);
		Assert.Equal(0.08f, rear.sidewaysFriction.stiffness);

		// In button mode too, the grip comes back once space is let go.
		PlayerPrefs.SetInt("control123", 0);
		Host.Keys.Remove("space");
		Frames();
		Assert.Equal((1f, 1f), (rear.forwardFriction.stiffness, rear.sidewaysFriction.stiffness));
	}

	[Fact]
	public void TiltSteersInTiltMode()
	{
		CarDriver car = Race(0, 1);

		// A tilt of -0.5 gives -15 degrees of steer on FL1 and sets leftCheck. A tilt of 0.5 gives
		// 15 on FR1 and sets rightCheck.
		Host.Tilt = new Vector3(-0.5f, 0, 0);
		Frames();
		Assert.Equal(-15, Get<WheelCollider>("FL1").steerAngle);
		Assert.True(car.leftCheck);
		Host.Tilt = new Vector3(0.5f, 0, 0);
		Frames();
		Assert.Equal(15, Get<WheelCollider>("FR1").steerAngle);
		Assert.True(car.rightCheck);
	}

	[Fact]
	public void HardTiltAtSpeedSkidsAndButtonModeSteersByTheButtons()
	{
		CarDriver car = Race(0, 1);
		WheelCollider front = Get<WheelCollider>("FL1");

		// At a speed of 10, a full tilt of -1 drops the front forward grip to 0.04 and starts the
		// skidding sound. Straightening up gives 0 of steer and a grip of 1 again, and the sound
		// stops.
		car.rigidbody.velocity = new Vector3(10, 0, 0);
		Host.Tilt = new Vector3(-1, 0, 0);
		// Clears earlier output, so the check below sees only what this frame prints.
		Said();
		Frames();
		Assert.Equal(0.04f, front.forwardFriction.stiffness);
		Assert.Contains("sound skidding plays", Said());
		Host.Tilt = new Vector3();
		Frames();
		Assert.Equal((0f, 1f), (front.steerAngle, front.forwardFriction.stiffness));
		Assert.Contains("sound skidding stops", Said());

		car.rigidbody.velocity = new Vector3();
		// In button mode, with control123 set to 0, tilt no longer steers. The left button gives
		// -30 and the right button gives 30.
		PlayerPrefs.SetInt("control123", 0);
		Host.Tilt = new Vector3(-1, 0, 0);
		Frames();
		Assert.Equal(0, front.steerAngle);
		Get<EventTrigger>("left").OnPointerDown(null);
		Frames();
		Assert.Equal(-30, front.steerAngle);
		Get<EventTrigger>("left").OnPointerUp(null);
		Get<EventTrigger>("right").OnPointerDown(null);
		Frames();
		Assert.Equal(30, front.steerAngle);
	}

	[Fact]
	public void CameraButtonCyclesTheThreeCameras()
	{
		Race(0, 1);
		Camera main = Get<Camera>("Main Camera"), up = Get<Camera>("/final Suv 1/UpCamera"), front = Get<Camera>("/final Suv 1/FrontCamera");
		Func<bool[]> shown = () => new[] { main.enabled, up.enabled, front.enabled };
		Assert.Equal(new[] { true, false, false }, shown());

		// Each click moves the view from the main camera to UpCamera, then to FrontCamera, then
		// back to the main camera. No frame is needed, since the click handler acts at once.
		foreach (bool[] expected in new[] { new[] { false, true, false }, new[] { false, false, true }, new[] { true, false, false } })
		{
			Get<EventTrigger>("camera").OnPointerClick(null);
			Assert.Equal(expected, shown());
		}
	}

	[Fact]
	public void OpponentDrivesAndSteersTowardTheActiveCheckpoint()
	{
		Race(0, 1);
		Frames();

		// Opponent fianl suv 2 drives with 35 of torque and, after one frame, steers between -4
		// and -3 degrees. The object tagged checkPoint is the one active checkpoint, and moving it
		// to x 20 turns the steer positive.
		Assert.Equal(35, Get<WheelCollider>("RL2").motorTorque);
		Assert.InRange(Get<WheelCollider>("FL2").steerAngle, -4, -3);
		GameObject.FindGameObjectWithTag("checkPoint").transform.position = new Vector3(20, 0, 0);
		Frames();
		Assert.True(Get<WheelCollider>("FR2").steerAngle > 0);
	}

	[Fact]
	public void OpponentSlipsAboveSixOnSharpTurnsAndBrakesAboveTopSpeed()
	{
		Race(0, 1);
		Rigidbody body = Get<Rigidbody>("fianl suv 2");
		WheelCollider front = Get<WheelCollider>("FL2"), rear = Get<WheelCollider>("RL2");
		// The checkpoint is moved far to the side so the turn is sharp. At speed 5 the steer is 40
		// with full sideways grip. At 7 the grip drops to 0.08 while the torque stays at 35. At 20
		// the torque is cut to 0 and 10 of brake is applied.
		GameObject.FindGameObjectWithTag("checkPoint").transform.position = new Vector3(100, 0, 0);

		body.velocity = new Vector3(5, 0, 0);
		Frames();
		Assert.Equal((40f, 1f), (front.steerAngle, front.sidewaysFriction.stiffness));
		body.velocity = new Vector3(7, 0, 0);
		Frames();
		Assert.Equal((0.08f, 35f), (front.sidewaysFriction.stiffness, rear.motorTorque));
		body.velocity = new Vector3(20, 0, 0);
		Frames();
		Assert.Equal((0f, 10f), (rear.motorTorque, rear.brakeTorque));
	}

	[Fact]
	public void RaceMenuRestartsGoesOnToTheNextLevelTogglesSoundAndGoesHome()
	{
		Race(0, 3);
		Said();

		// Starting from Level 3, the test expects Level 2 after reStratForNext. After each of the
		// three buttons it expects the carRun scene to be built again.
		Click("Main Camera", "reStratForNext");
		Frames();
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Contains("-- scene carRun", Said());
		Click("Main Camera", "reStrat");
		Frames();
		Assert.Contains("-- scene carRun", Said());
		Click("Main Camera", "goNext");
		Frames();
		Assert.Contains("-- scene carRun", Said());

		// Turning the sound off stores soundImage 1, shows the volOffIcon texture and stops
		// HighAcc. Turning it on again stores 0 and shows volOnIcon.
		Click("Main Camera", "pushSoundOnOff");
		Assert.Equal((1, "volOffIcon"), (PlayerPrefs.GetInt("soundImage"), Get<RawImage>("r1").texture.name));
		Assert.False(BGSound.Instance.HighAcc.isPlaying);
		Click("Main Camera", "pushSoundOnOff");
		Assert.Equal((0, "volOnIcon"), (PlayerPrefs.GetInt("soundImage"), Get<RawImage>("r1").texture.name));

		Click("Main Camera", "goHome");
		Frames();
		Assert.Equal("splash", Application.loadedLevelName);
	}

	[Fact]
	public void EngineSoundFollowsTheSpeedWhileItIsOn()
	{
		CarDriver car = Race(0, 1);
		BGSound sound = BGSound.Instance;
		// 35 / 3.6 is 35 km/h in metres per second, and CurentSpeed reads it back as 35, to 3
		// decimal places. At that speed the test expects LowAcc pitch 2.5, HighAcc pitch 0.5 and
		// HighDicc volume 0.5.
		car.rigidbody.velocity = new Vector3(35 / 3.6f, 0, 0);
		Frames(2);
		Assert.Equal(35, sound.CurentSpeed, 3);
		Assert.Equal(2.5f, sound.LowAcc.pitch, 3);
		Assert.Equal(0.5f, sound.HighAcc.pitch, 3);
		Assert.Equal(0.5f, sound.HighDicc.volume, 3);

		// While IsACCELARATING is set, 7 km/h gives LowAcc a volume of 0.5, and it drops to 0 once
		// the flag is cleared.
		sound.IsACCELARATING = true;
		car.rigidbody.velocity = new Vector3(7 / 3.6f, 0, 0);
		Frames(2);
		Assert.Equal(0.5f, sound.LowAcc.volume, 3);
		sound.IsACCELARATING = false;
		Frames();
		Assert.Equal(0, sound.LowAcc.volume);

		// After StopCarEngineSound the sound no longer follows the speed: 70 km/h leaves HighAcc
		// pitch at 0.1.
		sound.StopCarEngineSound();
		car.rigidbody.velocity = new Vector3(70 / 3.6f, 0, 0);
		Frames(2);
		Assert.Equal(0.1f, sound.HighAcc.pitch, 3);
	}

	[Fact]
	public void GravityProblemPullsTheCarDownAndPlacesTheWheels()
	{
		Race(0, 1);
		GravityProblem gravity = GameObject.Find("final Suv 1").AddComponent<GravityProblem>();
		gravity.FrontLeftWheel = Get<WheelCollider>("FL1");
		gravity.FrontRightWheel = Get<WheelCollider>("FR1");
		gravity.RearLeftWheel = Get<WheelCollider>("RL1");
		gravity.RearRightWheel = Get<WheelCollider>("RR1");
		// Three wheel slots share one transform. RR gets its own, so its height can be checked
		// against the RR1 collider placed at y 2.
		gravity.FL = gravity.FR = gravity.RL = new GameObject("wheel").transform;
		gravity.RR = new GameObject("rear right wheel").transform;
		Get<Transform>("RR1").position = new Vector3(1, 2, 3);

		Frames(10);

		// The stub's AddForce adds force × 0.02 per call, so -10 after ten frames equals ten calls
		// with a downward force of 50. A height of 1.9 is the collider's 2 less the stub
		// WheelCollider's default suspensionDistance of 0.1, since the stub's Raycast never hits.
		Assert.Equal(-10, gravity.rigidbody.velocity.y, 3);
		Assert.Equal(1.9f, gravity.RR.position.y, 3);
	}
}
