using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class GameSceneTests : GameTest
{
	/// <summary>
	/// This is looked up by name on each read rather than cached, so after Load or a level change
	/// it finds whichever LevelManager object is then active.
	/// </summary>
	static Level_Manager Manager {
		get { return GameObject.Find ("LevelManager").GetComponent<Level_Manager> (); }
	}

	/// <summary>
	/// Read through Camera.main each time, so it follows whichever enabled camera on an active
	/// MainCamera-tagged object is current at that moment.
	/// </summary>
	static SmoothFollow Follow {
		get { return Camera.main.GetComponent<SmoothFollow> (); }
	}

	[Fact]
	public void LevelStartShowsTheChosenLevelAndCarAndHandsEveryControlTheCar ()
	{
		// Set before the level starts so the start reads it; the car check below expects index 2
		// of User_Cars to be the only active car.
		PlayerPrefs.SetInt ("activeCar", 2);
		// Level 1 is expected to show levels[0], so the level argument counts from one; true
		// selects the button controls without a gear box.
		GameController gc = StartGame (true, 1);
		Level_Manager manager = Manager;
		GameObject car = Car.gameObject;
		Assert.True (manager.levels [0].activeSelf);
		Assert.False (manager.levels [1].activeSelf);
		Assert.Equal (new[] { false, false, true, false }, System.Array.ConvertAll (manager.User_Cars, c => c.activeSelf));
		Assert.Same (car, manager.handBrake_Control.Vehicle);
		Assert.Same (car, manager.gear_Control.Vehicle);
		Assert.Same (car, manager.tilt_Move_Steer.vehicle);
		Assert.Same (car, manager.wheel_Steer.Vehicle);
		Assert.Same (car.transform, Follow.target);
		// The timer is expected to start at 250 seconds.
		Assert.Equal ("250", GameObject.Find ("TimerDisplay").GetComponent<Text> ().text);
		Assert.True (gc.car_controls_with_buttons [0].activeSelf);
		Assert.False (gc.car_controls_with_buttons_gearBox [0].activeSelf);
		Assert.NotNull (GameObject.Find ("RewindManager"));
		Assert.False (RewindManager.RewindStarted);

		// A restart keeps the saved level.
		PlayerPrefs.SetInt ("currentLevel", 1);
		// With the restart flag set, loading the scene again should open the level saved under
		// currentLevel (1, so levels[1]) and clear the flag.
		GameController.isRestartButton = true;
		Load (3);
		Assert.True (Manager.levels [1].activeSelf);
		Assert.False (GameController.isRestartButton);
	}

	[Fact]
	public void TimerShowsTheSecondsLeftAndTimesUpAtZero ()
	{
		GameController gc = StartGame (true, 1);
		Text timer = GameObject.Find ("TimerDisplay").GetComponent<Text> ();
		// After two seconds of play the display is expected to read 250 - 2 = 248.
		Play (2);
		Assert.Equal ("248", timer.text);
		// Each one-second frame takes a second off the timer, so 250 frames use up the 248 seconds
		// left and pass zero.
		for (int i = 0; i < 250; i++) {
			Drive.Frame (1);
		}
		Assert.True (GameController.isGameover);
		Assert.True (gc.Gamedialoge.activeSelf);
		Assert.Same (gc.timesUp, gc.Gamedialoge.transform.GetChild (0).GetComponent<Image> ().sprite);
		// The time score shows the full 250 seconds, not what was left.
		Assert.Equal ("250 Sec", gc.TimeScore.text);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void DrivingWithoutGearBox ()
	{
		GameController gc = StartGame (true, 1);
		AcceleratewithHandBrake pedals = Manager.handBrake_Control;
		EVP.VehicleController vehicle = Vehicle;
		GameObject backLights = Car.FindChild ("backLights").gameObject;
		pedals.Accelerate ();
		Assert.Equal (1, vehicle.throttleInput);
		pedals.Reverse ();
		Assert.Equal (-1, vehicle.throttleInput);
		Assert.Equal (0, vehicle.brakeInput);
		Assert.Equal (180, Follow.angle);
		pedals.reverseRelesased ();
		Assert.Equal (0, Follow.angle);
		pedals.Remove_Acceleration ();
		Assert.Equal (0, vehicle.throttleInput);

		// The hand brake takes 1 for pressed and 0 for released; pressed shows the override sprite
		// and the back lights, and released clears both.
		pedals.HandBrake (1);
		Assert.Equal (1, vehicle.handbrakeInput);
		Assert.Same (pedals.handBrake_sprite, pedals.handBrake_button.image.overrideSprite);
		Assert.True (backLights.activeSelf);
		pedals.HandBrake (0);
		Assert.Equal (0, vehicle.handbrakeInput);
		Assert.Null (pedals.handBrake_button.image.overrideSprite);
		Assert.False (backLights.activeSelf);
		// The brake input is set directly so that Remove_Brake is seen to clear it back to 0.
		vehicle.brakeInput = 1;
		pedals.Remove_Brake ();
		Assert.Equal (0, vehicle.brakeInput);

		pedals.Right ();
		Assert.Equal (1, vehicle.steerInput);
		pedals.Left ();
		Assert.Equal (-1, vehicle.steerInput);
		pedals.Straigth ();
		Assert.Equal (0, vehicle.steerInput);
		// An analog value is expected to reach steerInput unchanged.
		pedals.inputSteer (0.3f);
		Assert.Equal (0.3f, vehicle.steerInput);
	}

	[Fact]
	public void DrivingWithGearBox ()
	{
		GameController gc = StartGame (false, 1);
		Assert.True (gc.car_controls_with_buttons_gearBox [0].activeSelf);
		AccelerateControl pedals = Manager.gear_Control;
		EVP.VehicleController vehicle = Vehicle;
		// A throwaway button object is handed to the pedal handlers, which scale it to 0.8 while
		// pressed and back to 1 when released.
		GameObject button = new GameObject ("AccelerateButton");
		pedals.Accelerate (button);
		Assert.Equal (1, vehicle.throttleInput);
		Assert.Equal (0.8f, button.transform.localScale.x);
		pedals.Remove_Acceleration (button);
		Assert.Equal (0, vehicle.throttleInput);
		Assert.Equal (1f, button.transform.localScale.x);

		// The first ChangeGear selects reverse, so the same accelerate press then gives a throttle
		// of -1 and the camera swings to angle 180; the second goes back to forward.
		pedals.ChangeGear ();
		Assert.Same (pedals.gear_sprite, pedals.gear_button.image.overrideSprite);
		Assert.Equal (180, Follow.angle);
		pedals.Accelerate (button);
		Assert.Equal (-1, vehicle.throttleInput);
		pedals.ChangeGear ();
		Assert.Null (pedals.gear_button.image.overrideSprite);
		Assert.Equal (0, Follow.angle);

		pedals.Brake (button);
		Assert.Equal (1, vehicle.brakeInput);
		Assert.True (Car.FindChild ("backLights").gameObject.activeSelf);
		pedals.Remove_Brake (button);
		Assert.Equal (0, vehicle.brakeInput);
		Assert.False (Car.FindChild ("backLights").gameObject.activeSelf);
		pedals.Right ();
		Assert.Equal (1, vehicle.steerInput);

		// In inner view reverse shows the back camera and forward hides it again.
		gc.cameraButtonPressed ();
		pedals.ChangeGear ();
		Assert.NotNull (GameObject.Find ("backCam"));
		pedals.ChangeGear ();
		Assert.Null (GameObject.Find ("backCam"));
	}

	[Fact]
	public void SteeringWheelTurnsTheCarByATouchDragAndReturnsWhenReleased ()
	{
		GameController gc = StartGame (true, 1);
		gc.wheelControls ();
		Play (0.1f);
		// A finger held on the pedal, and a second one turned a quarter clockwise around the wheel's
		// centre at (300, 300), from its right.
		Touch pedal = new Touch { fingerId = 0, phase = TouchPhase.Moved, position = new Vector2 (1700, 200) };
		// The second finger begins 100 to the right of the wheel centre (300, 300), at angle 0;
		// the pedal finger is left where it is.
		Host.touches = new[] { pedal, new Touch { fingerId = 1, phase = TouchPhase.Began, position = new Vector2 (400, 300) } };
		Drive.Frame (frame);
		// The move to (300, 200) puts the finger straight below the centre, a quarter turn
		// clockwise on screen, which is 90 degrees.
		Host.touches = new[] { pedal, new Touch { fingerId = 1, phase = TouchPhase.Moved, position = new Vector2 (300, 200) } };
		Play (0.1f);
		// A 90 degree turn is expected to give 90 / 200 = 0.45 of the steer input, checked to
		// three decimals.
		Assert.Equal (90f / 200, Vehicle.steerInput, 3);
		Host.touches = new[] { pedal, new Touch { fingerId = 1, phase = TouchPhase.Ended, position = new Vector2 (300, 200) } };
		Drive.Frame (frame);
		Host.touches = new Touch[0];
		// Once the finger has ended and the touches are cleared, half a second is expected to
		// bring the wheel back to 0.
		Play (0.5f);
		Assert.Equal (0, Vehicle.steerInput);

		// A drag that begins off the wheel does not turn it.
		Host.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (100, 500) } };
		Drive.Frame (frame);
		Host.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2 (1000, 500) } };
		Play (0.1f);
		Assert.Equal (0, Vehicle.steerInput);
	}

	[Fact]
	public void TiltAndKeyboardCarSteer ()
	{
		GameController gc = StartGame (true, 1);
		gc.tiltControl ();
		// A tilt of 0.5 on x is expected to give a steer input of 0.6.
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		Play (0.1f);
		Assert.Equal (0.6f, Vehicle.steerInput, 3);

		CarController keyboardCar = Find<CarController> ();
		// The keyboard car is expected to apply 500 torque per unit of Vertical (-1 gives -500) on
		// the front wheels only, 20 degrees of steer per unit of Horizontal (0.5 gives 10), and
		// 20000 brake torque while Space is held.
		Host.axes ["Vertical"] = -1;
		Host.axes ["Horizontal"] = 0.5f;
		Host.keys.Add (KeyCode.Space);
		Drive.Frame (frame);
		Assert.Equal (-500, keyboardCar.frontleft.motorTorque);
		Assert.Equal (0, keyboardCar.rearleft.motorTorque);
		Assert.Equal (10, keyboardCar.frontright.steerAngle);
		Assert.Equal (20000, keyboardCar.rearright.brakeTorque);
		// The front right wheel mesh should face 10 degrees of yaw; only the quaternion's y part
		// is compared, to four decimals.
		Assert.Equal (Quaternion.Euler (0, 10, 0).y, keyboardCar.frontrightTransform.rotation.y, 4);
		// With Space released, the next frame should drop the brake torque to 0.
		Host.keys.Clear ();
		Drive.Frame (frame);
		Assert.Equal (0, keyboardCar.rearright.brakeTorque);
	}

	[Fact]
	public void SwitchingControlsShowsOneSetAndCarControlsHideAndShow ()
	{
		GameController gc = StartGame (true, 1);
		gc.tiltControl ();
		Assert.True (gc.car_controls_with_tilt [1].activeSelf);
		Assert.False (gc.car_controls_with_buttons [1].activeSelf);
		gc.wheelControls ();
		Assert.True (gc.car_controls_with_wheel [1].activeSelf);
		Assert.False (gc.car_controls_with_tilt [1].activeSelf);
		gc.buttonsControls ();
		Assert.True (gc.car_controls_with_buttons [1].activeSelf);
		Assert.False (gc.car_controls_with_wheel [1].activeSelf);

		gc.disableCarControl ();
		// Disabling the car controls hides all four buttons, and enabling shows them again.
		Assert.All (new[] { gc.race, gc.reverse, gc.leftSteer, gc.rightSteer }, c => Assert.False (c.activeSelf));
		gc.enableCarControl ();
		Assert.All (new[] { gc.race, gc.reverse, gc.leftSteer, gc.rightSteer }, c => Assert.True (c.activeSelf));
		gc.disableAllControls ();
		Assert.False (gc.car_controls_with_buttons [0].activeSelf);
	}

	[Fact]
	public void CameraViewsAndInnerView ()
	{
		GameController gc = StartGame (true, 1);
		Camera_locations views = Find<Camera_locations> ();
		// Rows give the expected Follow angle and distance for views 1 to 5 in turn.
		float[,] expected = { { 0, 12 }, { 90, 12 }, { -90, 12 }, { 180, 10 }, { 0, 6 } };
		for (int view = 1; view <= 5; view++) {
			views.camera_location (view);
			Assert.Equal (expected [view - 1, 0], Follow.angle);
			Assert.Equal (expected [view - 1, 1], Follow.distance);
		}
		Assert.Null (GameObject.Find ("rightCam"));
		Assert.Null (GameObject.Find ("backCam"));

		// The inner view shows the dashboard, the side cameras and the wheel controls, and it
		// retargets Follow to camPosition; pressing again undoes all of it and returns to the
		// buttons.
		gc.cameraButtonPressed ();
		Assert.True (gc.isInnerView);
		Assert.True (gc.dashBoard.activeSelf);
		Assert.NotNull (GameObject.Find ("rightCam"));
		Assert.NotNull (GameObject.Find ("leftCam"));
		Assert.Same (GameObject.Find ("camPosition").transform, Follow.target);
		Assert.True (gc.car_controls_with_wheel [1].activeSelf);
		Manager.handBrake_Control.Reverse ();
		Assert.NotNull (GameObject.Find ("backCam"));

		gc.cameraButtonPressed ();
		Assert.False (gc.isInnerView);
		Assert.False (gc.dashBoard.activeSelf);
		Assert.Null (GameObject.Find ("backCam"));
		Assert.Null (GameObject.Find ("rightCam"));
		Assert.Same (Car, Follow.target);
		Assert.True (gc.car_controls_with_buttons [1].activeSelf);
	}

	[Fact]
	public void CameraLookOrbitCloserViewAndShake ()
	{
		StartGame (true, 1);
		Transform look = GameObject.Find ("camPosition").transform;
		// A drag of half the screen width, 960 of 1920, is expected to turn camPosition by 90
		// degrees of yaw.
		Host.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (100, 500) } };
		Drive.Frame (frame);
		Host.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2 (100 + Screen.width / 2, 500) } };
		Drive.Frame (frame);
		Host.touches = new Touch[0];
		Assert.Equal (Quaternion.Euler (0, 90, 0).y, look.rotation.y, 4);

		Camera camera = Camera.main;
		// Follow is switched off so that only RotateAroundCamera moves the camera; a changed x at
		// an unchanged distance from the car means it orbits.
		camera.GetComponent<RotateAroundCamera> ().enabled = true;
		Follow.enabled = false;
		Vector3 before = camera.transform.position;
		Drive.Frame (0.5f);
		Vector3 after = camera.transform.position;
		Assert.NotEqual (before.x, after.x);
		Assert.Equal (Distance (before, Car.position), Distance (after, Car.position), 3);
		camera.GetComponent<RotateAroundCamera> ().enabled = false;

		GameObject wall = new GameObject ("Wall");
		wall.AddComponent<BoxCollider> ().size = new Vector3 (10, 10, 1);
		wall.transform.position = camera.transform.position + camera.transform.forward * 3;
		Drive.Frame (frame);
		Assert.Equal (5, Follow.distance);
		Assert.Equal (3, Follow.height);
		// An inactive object's collider is skipped by FindObjectsOfType and so by Raycast; with
		// the view clear from 5 behind the car, the distance goes back to 10.
		wall.SetActive (false);
		camera.transform.position = Car.position + new Vector3 (0, 0, -5);
		camera.transform.rotation = Quaternion.Euler (0, 0, 0);
		Drive.Frame (frame);
		Assert.Equal (10, Follow.distance);

		// Over 30 frames the shake should move the camera at least 0.05 but no more than 0.3 away
		// from where it stood.
		camera.GetComponent<ShakeMainCamera> ().enabled = true;
		Vector3 still = camera.transform.position;
		float farthest = 0;
		for (int i = 0; i < 30; i++) {
			Drive.Frame (frame);
			farthest = System.Math.Max (farthest, Distance (still, camera.transform.position));
		}
		Assert.InRange (farthest, 0.05f, 0.3f);
	}

	/// <summary>
	/// Straight-line distance between two points, from the square root of the summed squared
	/// differences.
	/// </summary>
	static float Distance (Vector3 a, Vector3 b)
	{
		Vector3 d = a - b;
		return (float)System.Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
	}

	[Fact]
	public void CheckpointsCountOnlyInOrder ()
	{
		StartGame (true, 1);
		CheckPointManager manager = Find<CheckPointManager> ();
		CheckPoint first = manager.checkPoints [0].GetComponent<CheckPoint> ();
		CheckPoint second = manager.checkPoints [1].GetComponent<CheckPoint> ();
		CarCollision collision = Car.GetComponent<CarCollision> ();
		Assert.True (first.is_enable);
		Assert.False (second.is_enable);
		// Only the first checkpoint starts enabled, and it shows the manager's next texture.
		Assert.Same (manager.next, manager.checkPoints [0].GetComponent<MeshRenderer> ().material.mainTexture);

		// The second checkpoint reached first does not count.
		manager.checkPoints [1].SendMessage ("OnTriggerEnter", Car.GetComponent<Collider> ());
		Assert.Equal (0, collision.checkPoint_counter);
		Assert.False (second.self);

		DriveTo (22);
		Assert.Equal (1, collision.checkPoint_counter);
		// A counted checkpoint is expected to be moved away to z = 4000.
		Assert.Equal (4000, first.transform.position.z);
		Assert.Same (GameObject.Find ("soundManager").GetComponent<Sound_Manager> ().checkPoint_sound, GameObject.Find ("soundManager").GetComponent<AudioSource> ().lastOneShot);
		Assert.Equal (1, manager.currentCheckPoint);
		Assert.True (second.is_enable);
		DriveTo (42);
		Assert.Equal (2, collision.checkPoint_counter);
		Assert.Equal (2, manager.currentCheckPoint);
	}

	[Fact]
	public void FinalParkWarnsWhenEarlyAndCompletesTheLevelWhenParked ()
	{
		GameController gc = StartGame (true, 1);
		FinalParking park = GameObject.Find ("Final Park").GetComponent<FinalParking> ();
		// Entering the park before the checkpoints are done shows a warning that is gone after 3.1
		// seconds.
		park.gameObject.SendMessage ("OnTriggerEnter", Car.GetComponent<Collider> ());
		Assert.True (park.warning_message1.activeSelf);
		Assert.False (park.Enable_Enter);
		Play (3.1f);
		Assert.False (park.warning_message1.activeSelf);

		DriveTo (56.5f);
		Assert.True (park.Enable_Enter);
		Assert.True (park.parking_Bar.activeSelf);
		Assert.True (park.Helper_Enable);
		DriveTo (60);
		// Once parked, the limit and the bar both read 130 and the car is frozen as kinematic.
		Assert.Equal (130, park.parking_limit);
		Assert.Equal (130, park.parking_Bar.GetComponent<Slider> ().value);
		Assert.True (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (park.isLevelComplete);
		Assert.True (Camera.main.GetComponent<RotateAroundCamera> ().enabled);
		// The complete dialog is expected after a delay of up to 3.2 seconds, not at once.
		Play (3.2f);
		Assert.True (gc.Gamedialoge.activeSelf);
		Assert.Same (gc.levelComplete, gc.Gamedialoge.transform.GetChild (0).GetComponent<Image> ().sprite);
	}

	[Fact]
	public void PaintLevelPaintsTheCarBeforeTheLastPark ()
	{
		// Level 2 has the paint stop: reaching it freezes the car and hides the controls before
		// any final park exists.
		GameController gc = StartGame (true, 2);
		changeColor paint = Find<changeColor> ();
		DriveTo (30);
		Play (0.3f);
		Assert.True (paint.paint_dialogue.activeSelf);
		Assert.All (paint.color_done_buttons, b => Assert.True (b.activeSelf));
		Assert.False (gc.car_Controls.activeSelf);
		Assert.True (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.Null (GameObject.Find ("Final Park"));
		Assert.False (gc.Gamedialoge.activeSelf);

		paint.paintOkButton ();
		Assert.False (paint.paint_dialogue.activeSelf);
		Assert.Equal (180, Follow.angle);
		paint.changeCarColor ("red");
		// The colour "red" is expected to put new_material[1] on the first MeshRenderer found in
		// the car.
		Assert.Same (paint.new_material [1], Car.gameObject.GetComponentInChildren<MeshRenderer> ().material);
		paint.changeCarColor ("yellow");
		Assert.Equal ("yellow", paint.car_color);
		// Done unfreezes the car, hides the colour buttons, brings back the controls and marks the
		// later park as a paint level.
		paint.doneButtonClick ();
		Assert.False (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.All (paint.color_done_buttons, b => Assert.False (b.activeSelf));
		Assert.True (gc.car_Controls.activeSelf);
		Assert.True (GameObject.Find ("Final Park1").GetComponent<FinalParking> ().is_paint_level);

		DriveTo (60);
		Play (3.2f);
		Assert.Same (gc.levelComplete, gc.Gamedialoge.transform.GetChild (0).GetComponent<Image> ().sprite);
	}

	[Fact]
	public void LevelCompleteSavesResultsAndItsButtonsGoOn ()
	{
		GameController gc = CompleteLevel1 ();
		// A completed level 1 is expected to save 3 stars, a best time equal to the time, a money
		// score of 1200, and 2 unlocked beginner levels.
		Assert.Equal (3, PlayerPrefs.GetInt ("beginner_level0stars"));
		Assert.Equal (PlayerPrefs.GetInt ("time") + " sec", gc.bestTime.text);
		Assert.Equal (PlayerPrefs.GetInt ("time"), PlayerPrefs.GetInt ("best0"));
		Assert.Equal ("1200", gc.MoneyScore.text);
		Assert.Equal (2, PlayerPrefs.GetInt ("beginner_levels"));
		Assert.True (gc.Nextbutton.activeSelf);
		Assert.Equal (0, Time.timeScale);

		// Next loads a new scene when the frame after it starts, so the level check follows
		// Drive.Frame.
		gc.nextClickTaskComplete ();
		Drive.Frame (frame);
		Assert.True (Manager.levels [1].activeSelf);
		Assert.Equal (1, Time.timeScale);

		// The GameController from before the reload is replaced, so it is fetched again.
		gc = Find<GameController> ();
		gc.restartButtonClickTaskComplete ();
		Drive.Frame (frame);
		Assert.True (Manager.levels [1].activeSelf);

		// The menu goes to scene 0 and is expected to leave gamepause set and rateus at 1.
		Find<GameController> ().menuButtonTaskComplete ();
		Drive.Frame (frame);
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (Constants.gamepause);
		Assert.Equal (1, PlayerPrefs.GetInt ("rateus"));
	}

	[Fact]
	public void CrashFreezesTheCarAndOffersAVideo ()
	{
		GameController gc = StartGame (true, 1);
		GameObject traffic = GameObject.FindGameObjectWithTag ("traffic");
		// Traffic is placed 8 ahead so the drive runs into it; the crash freezes the car and
		// clears the traffic tag.
		traffic.transform.position = Car.position + new Vector3 (0, 0, 8);
		DriveTo (10);
		Assert.True (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal ("Untagged", traffic.tag);
		Play (0.6f);
		Assert.True (gc.watch_video_dialogue.activeSelf);
		Assert.False (traffic.activeSelf);

		// After TestOffer with a completed result, watching the video is expected to unfreeze the
		// car and keep the game going.
		Heyzap.HZIncentivizedAd.TestOffer ("incentivized_result_complete");
		gc.watchVideoButton ();
		Assert.False (gc.watch_video_dialogue.activeSelf);
		Assert.False (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (GameController.isGameover);

		// No video: the level fails.
		gc.watchVideoButton ();
		Play (1.1f);
		Assert.Same (gc.gameOver, gc.Gamedialoge.transform.GetChild (0).GetComponent<Image> ().sprite);

		// Each StartGame gives a fresh scene, so the cancel path is tested on its own.
		gc = StartGame (true, 1);
		gc.watch_video_dialogue.SetActive (true);
		gc.cancelButton ();
		Play (1.1f);
		Assert.False (gc.watch_video_dialogue.activeSelf);
		Assert.Same (gc.gameOver, gc.Gamedialoge.transform.GetChild (0).GetComponent<Image> ().sprite);

		gc = StartGame (false, 1);
		GameObject finish = new GameObject ("Finish");
		finish.tag = "Finish";
		// Touching an object tagged Finish is enough to end the game.
		Car.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = finish });
		Assert.True (GameController.isGameover);
	}

	[Fact]
	public void TrafficStopsForThePlayerAndGoesOnAfter ()
	{
		StartGame (true, 1);
		GameObject traffic = GameObject.FindGameObjectWithTag ("traffic");
		SWS.navMove mover = traffic.GetComponent<SWS.navMove> ();
		// The first tyre's x rotation should change each frame while the traffic drives.
		Quaternion tyre = traffic.transform.GetChild (0).rotation;
		Drive.Frame (frame);
		Assert.NotEqual (tyre.x, traffic.transform.GetChild (0).rotation.x);

		// With the player 5 ahead, the traffic should stop: speed 0, tyres still and mover paused;
		// with the player far away it goes back to speed 3.
		Car.position = traffic.transform.position + new Vector3 (0, 0, 5);
		Drive.Frame (frame);
		Assert.Equal (0, traffic.GetComponent<NavMeshAgent> ().speed);
		Assert.False (traffic.GetComponent<TyreMovement> ().enabled);
		Assert.True (mover.paused);

		Car.position = new Vector3 (0, 0, 0);
		Drive.Frame (frame);
		Assert.Equal (3, traffic.GetComponent<NavMeshAgent> ().speed);
		Assert.True (traffic.GetComponent<TyreMovement> ().enabled);
		Assert.False (mover.paused);

		// A cone before the left side does not hide the player before the right side.
		GameObject cone = new GameObject ("Cone");
		// The cone is a small box, 0.8 to the left and 6 ahead, while the car is 1.5 to the right
		// at the same distance.
		cone.AddComponent<BoxCollider> ().size = new Vector3 (0.5f, 1, 0.5f);
		cone.transform.position = traffic.transform.position + new Vector3 (-0.8f, 0, 6);
		Car.position = traffic.transform.position + new Vector3 (1.5f, 0, 6);
		Drive.Frame (frame);
		Assert.True (mover.paused);
	}

	[Fact]
	public void PauseResumeRestartMenuAndMissionDialog ()
	{
		GameController gc = StartGame (true, 1);
		gc.pauseButtonClick ();
		Assert.True (gc.PauseDialoge.activeSelf);
		Assert.False (gc.Pausebutton.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.True (GameController.isPaused);
		gc.resumeButton ();
		Assert.False (gc.PauseDialoge.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.False (GameController.isPaused);

		// Missions count from one, so dialog 3 shows missions[2] and pauses time until OK.
		gc.ShowDialoge (3);
		Assert.True (gc.missionDialoug.activeSelf);
		Assert.Same (gc.missions [2], gc.missionDialoug.GetComponent<Image> ().sprite);
		Assert.Equal (0, Time.timeScale);
		gc.missionOkButton ();
		Assert.False (gc.missionDialoug.activeSelf);
		Assert.Equal (1, Time.timeScale);

		PlayerPrefs.SetInt ("currentLevel", 1);
		gc.pauseButtonClick ();
		gc.restartButtonPause ();
		Assert.Contains ("show:" + MoPubAds._interstitialOnPause, MoPubAds.calls);
		Drive.Frame (frame);
		Assert.True (Manager.levels [1].activeSelf);

		Find<GameController> ().menuPauseDialogue ();
		Drive.Frame (frame);
		Assert.Equal (0, Application.loadedLevel);
		Assert.Contains ("show:" + MoPubAds._interstitialOnPauseReturn, MoPubAds.calls);
	}

	[Fact]
	public void RewindTakesTheCarBackAlongItsPathAndCheckpointsWithIt ()
	{
		GameController gc = StartGame (true, 1);
		CheckPoint first = Find<CheckPointManager> ().checkPoints [0].GetComponent<CheckPoint> ();
		CheckPoint second = Find<CheckPointManager> ().checkPoints [1].GetComponent<CheckPoint> ();
		// Driving past the first checkpoint marks it, and the z positions before and after are
		// kept to check the rewind.
		DriveTo (15);
		float start = Car.position.z;
		DriveTo (25);
		Assert.True (first.self);
		float end = Car.position.z;

		gc.rewindFunctionality ("Rewind");
		Assert.True (RewindManager.RewindStarted);
		// Each rewind frame should move the car back along its path, and the first checkpoint
		// stays counted until the car goes back past it.
		Drive.Frame (frame);
		float back = Car.position.z;
		Assert.True (back < end);
		Assert.True (first.self);
		Assert.False (second.self);
		Drive.Frame (frame);
		Assert.True (Car.position.z < back);
		// Five seconds of rewind are expected to bring the car back to z = 0 and uncount the first
		// checkpoint.
		Play (5);
		Assert.Equal (0, Car.position.z, 3);
		Assert.False (first.self);

		// Freeze stops the rewind and holds the car; Play releases it and shows the car controls
		// again.
		gc.rewindFunctionality ("Freeze");
		Assert.False (RewindManager.RewindStarted);
		Assert.True (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (gc.doRewind_Button.activeSelf);
		Assert.True (gc.play_Rewind.activeSelf);
		gc.car_Controls.SetActive (false);
		gc.rewindFunctionality ("Play");
		Assert.False (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (gc.car_Controls.activeSelf);
		DriveTo (5);
		Assert.True (Car.position.z >= 5);

		// CancelPlay starts the shield clock, which is expected to run out within 210 frames.
		gc.rewindFunctionality ("CancelPlay");
		Assert.False (gc.play_Rewind.activeSelf);
		Assert.True (gc.shield_clock.activeSelf);
		Assert.False (gc.isShieldOver);
		for (int i = 0; i < 210; i++) {
			Drive.Frame (frame);
		}
		Assert.True (gc.isShieldOver);
		Assert.False (gc.shield_clock.activeSelf);
	}

	[Fact]
	public void RewindDialogTimesOutOrRewindsForAVideo ()
	{
		GameController gc = StartGame (true, 1);
		// Left alone, the rewind dialog is expected to close within 251 frames and end in game
		// over after 1.1 seconds.
		gc.rewindDialogueActive ();
		Assert.True (gc.rewindDialogue.activeSelf);
		Assert.False (gc.car_Controls.activeSelf);
		for (int i = 0; i < 251; i++) {
			Drive.Frame (frame);
		}
		Assert.False (gc.rewindDialogue.activeSelf);
		Assert.False (gc.isRwindDialogueActive);
		Play (1.1f);
		Assert.Same (gc.gameOver, gc.Gamedialoge.transform.GetChild (0).GetComponent<Image> ().sprite);

		gc = StartGame (true, 1);
		gc.rewindDialogueActive ();
		// An offer that did not complete closes the dialog and ends the game, just as pressing
		// without any offer does.
		Heyzap.HZIncentivizedAd.TestOffer ("incentivized_result_incomplete");
		gc.rewindButton ();
		Assert.False (gc.rewindDialogue.activeSelf);
		Assert.True (GameController.isGameover);

		gc = StartGame (true, 1);
		gc.rewindDialogueActive ();
		gc.rewindButton ();
		Assert.False (gc.rewindDialogue.activeSelf);
		Assert.True (GameController.isGameover);
	}

	[Fact]
	public void CheckpointSoundGizmoAndLayerEightCollision ()
	{
		StartGame (true, 1);
		Sound_Manager sound = GameObject.Find ("soundManager").GetComponent<Sound_Manager> ();
		sound.playCheckPointSound ();
		Assert.Same (sound.checkPoint_sound, sound.audio_source.lastOneShot);

		// SendMessage drops the value for a method that takes no parameters, so null can be passed
		// here.
		Find<MyGizmos> ().gameObject.SendMessage ("OnDrawGizmos", null);
		Assert.Equal (Color.yellow, Gizmos.color);

		GameObject wall = new GameObject ("Wall");
		// A wall on layer 0 is expected to log "0", and the same wall on layer 8 to log
		// "GameOver".
		Car.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = wall });
		Assert.Equal ("0", Debug.lastLog);
		wall.layer = 8;
		Car.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = wall });
		Assert.Equal ("GameOver", Debug.lastLog);
	}
}
