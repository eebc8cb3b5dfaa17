/*
 * Builds each scene's objects when Host loads its index, mapping 0 to 3 to the menu, level
 * selection, garage and game builders. The small helpers create named objects, attach components,
 * set local positions and add box colliders, so each builder reads as a list of the scene file's
 * objects and their Inspector links. Game builds the shared camera, UI and control sets, then ten
 * hidden levels through Level, which places the player car, a CheckPointManager and the checkpoint
 * and park triggers along z. Box sizes and positions decide when Drive reports overlaps.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

/// <summary>
/// The build's scenes by index, built as their scene files hold them: the objects that the scripts
/// find by name or tag, the hierarchy they walk and the Inspector fields they read. Sprites, clips,
/// textures and materials are blank placeholders.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		// Program loads index 0 first, so MainMenu is the first scene built.
		Host.RegisterScene (0, MainMenu);
		Host.RegisterScene (1, LevelSelect);
		Host.RegisterScene (2, Garage);
		Host.RegisterScene (3, Game);
	}

	/// <summary>
	/// A child is moved to its parent's origin, so every object built without At sits where its
	/// parent does. With levels, CheckPointManagers and parks chained this way under the root
	/// LevelManager, the z passed to At works as a distance along the level.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject (name);
		if (parent != null) {
			g.transform.parent = parent.transform;
			g.transform.localPosition = new Vector3 ();
		}
		// Host runs Update and other messages only on objects active in the hierarchy, so anything
		// built with active false stays idle until a script shows it.
		g.SetActive (active);
		return g;
	}

	static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component, new ()
	{
		return Make (name, parent, active).AddComponent<T> ();
	}

	/// <summary>
	/// Only a name is set, so each sprite, clip, texture or material is an empty object the scripts
	/// can hold and compare.
	/// </summary>
	static T Blank<T> (string name) where T : Object, new ()
	{
		T placeholder = new T ();
		placeholder.name = name;
		return placeholder;
	}

	static GameObject At (GameObject g, float x, float y, float z)
	{
		g.transform.localPosition = new Vector3 (x, y, z);
		return g;
	}

	/// <summary>
	/// Drive.Overlap reads only this size and the object's world position, ignoring rotation, so
	/// two boxes touch when on every axis the distance between centres is less than half their
	/// summed sizes.
	/// </summary>
	static BoxCollider Box (GameObject g, float x, float y, float z, bool trigger)
	{
		BoxCollider box = g.AddComponent<BoxCollider> ();
		box.size = new Vector3 (x, y, z);
		box.isTrigger = trigger;
		return box;
	}

	static Button ImageButton (string name, GameObject parent)
	{
		Button button = Add<Button> (name, parent);
		button.image = button.gameObject.AddComponent<Image> ();
		return button;
	}

	static void MainMenu ()
	{
		MainMenuScene menu = Add<MainMenuScene> ("MainMenu");
		menu.gameObject.AddComponent<AudioSource> ();
		menu.Click = Blank<AudioClip> ("click");
		menu.rateUsDialoge = Make ("RateUsDialogue", null, false);
		menu.exitDialogue = Make ("ExitDialogue", null, false);
		menu.logo = Make ("Logo");
		Add<RemoveAds> ("RemoveAds").btn_removeAds = Make ("RemoveAdsButton");
	}

	static void LevelSelect ()
	{
		LevelSelectionSceneScriptLatest select = Add<LevelSelectionSceneScriptLatest> ("LevelSelection");
		select.gameObject.AddComponent<AudioSource> ();
		select.sound_touch = Blank<AudioClip> ("touch");
		select.levelObj = Make ("Levels");
		select.LevelPictures = new GameObject[10];
		select.Locks = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			select.LevelPictures [i] = Make ("Level" + (i + 1), select.levelObj);
			// Each picture's three stars are made before its Lock, so the stars are children 0 to
			// 2 and the Lock is child 3.
			for (int j = 0; j < 3; j++) {
				Make ("Star" + (j + 1), select.LevelPictures [i], false);
			}
			select.Locks [i] = Make ("Lock", select.LevelPictures [i], false);
		}
		select.levelLockedDialogue = Make ("LevelLockedDialogue", null, false);
		select.Backbutton = Make ("BackButton");
		select.loading = Make ("Loading", null, false);
		Add<LevelSelection> ("OlderLevelSelection");
	}

	static void Garage ()
	{
		vehicleSelection vs = Add<vehicleSelection> ("VehicleSelection");
		vs.allCars = Make ("AllCars");
		vs.cars = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Only Car0 starts active, so the garage opens on the first car.
			vs.cars [i] = Make ("Car" + i, vs.allCars, i == 0);
		}
		GameObject bars = Make ("PropertiesBars");
		vs.carHealthBar = Add<Image> ("Health", bars);
		vs.carSpeed = Add<Image> ("Speed", bars);
		vs.carControls = Add<Image> ("Controls", bars);
		vs.carBrakes = Add<Image> ("Brakes", bars);
		GameObject values = Make ("PropertiesValues");
		vs.carCostText = Add<Text> ("CarCost", values);
		vs.repairCostText = Add<Text> ("RepairCost", values);
		vs.currentCashText = Add<Text> ("CurrentCash");
		vs.lockImage = Make ("Lock", vs.allCars);
		vs.soldTag = Make ("Sold", vs.allCars);
		vs.dollar = Make ("Dollar", vs.allCars);
		vs.buy_Button = Make ("BuyButton", vs.allCars);
		vs.next_button = Make ("NextButton", vs.allCars);
		vs.boost_Selection_Button = Make ("BoostButton", vs.allCars);
		vs.notEnoughCashDialogue = Make ("NotEnoughCashDialogue", null, false);
		vs.notAllowedDialogue = Make ("NotAllowedDialogue", null, false);
		vs.notAllowedBackButton = Make ("Back", vs.notAllowedDialogue);
		vs.notAllowedText = Add<Text> ("Message", vs.notAllowedDialogue);
		vs.abc = Add<Text> ("abc");

		boostSelection boost = Add<boostSelection> ("BoostSelection");
		boost.vs = vs;
		boost.cars = vs.allCars;
		boost.propertiesBars = bars;
		boost.propertiesValues = values;
		boost.BoostScreen = Make ("BoostScreen", null, false);
		boost.nitro_button_buy = Make ("BuyNitro", boost.BoostScreen);
		boost.repair_button_buy = Make ("BuyRepair", boost.BoostScreen);
		boost.armour_button_buy = Make ("BuyArmour", boost.BoostScreen);
		boost.back_button = Make ("Back", boost.BoostScreen);
		boost.videoButtons = new GameObject[] { Make ("NitroVideo", boost.BoostScreen), Make ("RepairVideo", boost.BoostScreen), Make ("ArmourVideo", boost.BoostScreen) };
		boost.repairingCost = Add<Text> ("RepairingCost", boost.BoostScreen);
		boost.currentCashText = Add<Text> ("Cash", boost.BoostScreen);
		boost.notEnoughCashDialogue = Make ("NotEnoughCashBoostDialogue", null, false);
		boost.backNotEnoughButton = Make ("Back", boost.notEnoughCashDialogue);
		boost.my_text = Add<Text> ("MyText");
	}

	/// <summary>
	/// The game: ten levels under LevelManager, the odd ones with two checkpoints before their
	/// final park and a traffic car beside the road, the even ones paint levels. Each level's car
	/// drives along +z from the level's origin.
	/// </summary>
	static void Game ()
	{
		// LevelManager comes first so that its Start sets "currentLevel" before the timer reads it.
		Level_Manager manager = Add<Level_Manager> ("LevelManager");
		GameController gc = Add<GameController> ("gameController");
		gc.gameObject.AddComponent<AudioSource> ();
		gc.TouchSound = Blank<AudioClip> ("touch");
		gc.Fail = Blank<AudioClip> ("fail");
		gc.Win = Blank<AudioClip> ("win");
		gc.timesUp = Blank<Sprite> ("timesUp");
		gc.gameOver = Blank<Sprite> ("gameOver");
		gc.levelComplete = Blank<Sprite> ("levelComplete");
		gc.missions = new Sprite[8];
		for (int i = 0; i < 8; i++) {
			gc.missions [i] = Blank<Sprite> ("mission" + (i + 1));
		}

		// The tag lets the camera be found by tag. RotateAroundCamera and ShakeMainCamera start
		// disabled, and Host starts and updates only enabled scripts, so they stay idle until
		// something enables them.
		GameObject camera = Make ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<AudioListener> ();
		SmoothFollow follow = camera.AddComponent<SmoothFollow> ();
		follow.distance = 12;
		camera.AddComponent<RotateAroundCamera> ().enabled = false;
		camera.AddComponent<ShakeMainCamera> ().enabled = false;
		camera.AddComponent<test_Transparent> ();
		Add<Camera> ("backCam");
		Add<Camera> ("rightCam");
		Add<Camera> ("leftCam");

		Sound_Manager sound = Add<Sound_Manager> ("soundManager");
		sound.audio_source = sound.gameObject.AddComponent<AudioSource> ();
		sound.checkPoint_sound = Blank<AudioClip> ("checkPoint");
		// Program reads the remaining time from this text by finding the object by its name.
		Add<Text> ("TimerDisplay");
		Camera_locations locations = Add<Camera_locations> ("CameraLocations");
		locations.TouchSound = gc.TouchSound;
		gc.camera_location_buttons = locations.gameObject;
		gc.camera_button = Make ("CameraButton");
		gc.dashBoard = Make ("DashBoard", null, false);
		// One slider, built hidden, serves as the parking bar of every park in every level.
		GameObject bar = Add<Slider> ("parkSlider", null, false).gameObject;

		gc.Pausebutton = Make ("PauseButton");
		gc.PauseDialoge = Make ("PauseDialogue", null, false);
		gc.ResumeButton = Make ("Resume", gc.PauseDialoge);
		gc.MainMenu = Make ("Menu", gc.PauseDialoge);
		gc.Restart = Make ("Restart", gc.PauseDialoge);
		gc.RestartGameDailog = Make ("RestartDialogue", null, false);
		gc.Mainmenudialog = Make ("MainMenuDialogue", null, false);
		// Built hidden. Program waits for it to become active before it reads the time, best time
		// and score texts beneath it.
		gc.Gamedialoge = Make ("GameDialogue", null, false);
		Add<Image> ("Title", gc.Gamedialoge);
		gc.Nextbutton = Make ("Next", gc.Gamedialoge);
		gc.TimeScore = Add<Text> ("Time", gc.Gamedialoge);
		gc.bestTime = Add<Text> ("BestTime", gc.Gamedialoge);
		gc.MoneyScore = Add<Text> ("Score", gc.Gamedialoge);
		gc.complete_label = Make ("Complete", gc.Gamedialoge, false);
		gc.failed_label = Make ("Failed", gc.Gamedialoge, false);
		gc.times_up_text = Make ("TimesUp", null, false);
		gc.levelno = Add<Text> ("LevelNo");
		gc.missionDialoug = Add<Image> ("MissionDialogue", null, false).gameObject;
		gc.missionOkBtn = Make ("Ok", gc.missionDialoug);
		gc.watch_video_dialogue = Make ("WatchVideoDialogue", null, false);
		gc.rewindDialogue = Make ("RewindDialogue", null, false);
		gc.rewind_timer_image = Add<Image> ("RewindTimer", gc.rewindDialogue, false).gameObject;
		gc.rewind_timer_image.AddComponent<RewindTimerImage> ().gc = gc;
		gc.doRewind_Button = Make ("RewindButton");
		gc.play_Rewind = Make ("PlayButton", null, false);
		gc.shield_clock = Make ("ShieldClock", null, false);
		gc.shieldImage = Add<Image> ("Shield", gc.shield_clock, false);

		// The control sets start hidden; GameController shows the set of the mode. The pedals
		// are shared by the buttons, tilt and wheel sets of their mode.
		gc.car_Controls = Make ("CarControls");
		GameObject pedals = Make ("Pedals", gc.car_Controls, false);
		// This is the only AcceleratewithHandBrake in the scene, so Program's FindObjectsOfType
		// index 0 gets this pedal set.
		AcceleratewithHandBrake handBrake = pedals.AddComponent<AcceleratewithHandBrake> ();
		handBrake.handBrake_button = ImageButton ("HandBrake", pedals);
		handBrake.handBrake_sprite = Blank<Sprite> ("handBrakeOn");
		handBrake.cl = locations;
		gc.race = Make ("Race", pedals);
		gc.reverse = Make ("Reverse", pedals);
		GameObject gearPedals = Make ("GearPedals", gc.car_Controls, false);
		AccelerateControl gear = gearPedals.AddComponent<AccelerateControl> ();
		gear.gear_button = ImageButton ("Gear", gearPedals);
		gear.gear_sprite = Blank<Sprite> ("reverseGear");
		gear.cl = locations;
		gear.accel_button = Add<Animation> ("Accelerate", gearPedals);
		GameObject steerButtons = Make ("SteerButtons", gc.car_Controls, false);
		gc.leftSteer = Make ("Left", steerButtons);
		gc.rightSteer = Make ("Right", steerButtons);
		Tilt_Steer tilt = Add<Tilt_Steer> ("TiltSteer", gc.car_Controls, false);
		// SteeringWheel measures touches from its own position, so a touch must begin within 150
		// pixels of (300, 300). A touch at (400, 400) is 100 away on each axis, 20000 squared
		// against 22500, and takes the wheel.
		GameObject wheel = At (Make ("SteeringWheel", gc.car_Controls, false), 300, 300, 0);
		wheel.AddComponent<SteeringWheel> ();
		EnableSteer wheelSteer = wheel.AddComponent<EnableSteer> ();
		gc.car_controls_with_buttons = new GameObject[] { pedals, steerButtons };
		gc.car_controls_with_tilt = new GameObject[] { pedals, tilt.gameObject };
		gc.car_controls_with_wheel = new GameObject[] { pedals, wheel };
		gc.car_controls_with_buttons_gearBox = new GameObject[] { gearPedals, steerButtons };
		gc.car_controls_with_tilt_gearBox = new GameObject[] { gearPedals, tilt.gameObject };
		gc.car_controls_with_wheel_gearBox = new GameObject[] { gearPedals, wheel };

		// The same component fills each pair of fields, handBrake for both the plain and the tilt
		// pedals and gear for both gearbox fields.
		manager.handBrake_Control = handBrake;
		manager.tilt_control_without_gear = handBrake;
		manager.gear_Control = gear;
		manager.tilt_control_gearBox = gear;
		manager.tilt_Move_Steer = tilt;
		manager.button_Steer = steerButtons;
		manager.wheel_Steer = wheelSteer;

		changeColor paint = Add<changeColor> ("Paint");
		paint.new_material = new Material[] { Blank<Material> ("yellow"), Blank<Material> ("red"), Blank<Material> ("gray") };
		paint.paint_dialogue = Make ("PaintDialogue", null, false);
		paint.color_done_buttons = new GameObject[] { Make ("Yellow", null, false), Make ("Red", null, false), Make ("Gray", null, false), Make ("Done", null, false) };
		// The paint step and each park point at the same control root, gc.car_Controls.
		paint.enable_controls = new GameObject[] { gc.car_Controls };

		manager.levels = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// The last argument picks the level's kind. i = 0 gives "Level1" with four bodies and
			// checkpoints, while i = 1 gives "Level2" with one body and paint parks.
			manager.levels [i] = Level ("Level" + (i + 1), manager, gc, paint, bar, i % 2 == 0 ? 4 : 1);
		}
		manager.User_Cars = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// This relies on the build order in Level. PlayerCar is the first child of levels[0],
			// and its four Body objects are its first four children, made before backLights and
			// camPosition, so reordering either breaks User_Cars.
			manager.User_Cars [i] = manager.levels [0].transform.GetChild (0).GetChild (i).gameObject;
		}

		// A root object outside every level, so it stays in the scene whichever level is shown. It
		// has no VehicleController, so Drive never moves it.
		GameObject keyboardCar = At (Make ("KeyboardCar"), 20, 0, -20);
		CarController keys = keyboardCar.AddComponent<CarController> ();
		keys.frontright = Add<WheelCollider> ("FrontRightCollider", keyboardCar);
		keys.frontleft = Add<WheelCollider> ("FrontLeftCollider", keyboardCar);
		keys.rearright = Add<WheelCollider> ("RearRightCollider", keyboardCar);
		keys.rearleft = Add<WheelCollider> ("RearLeftCollider", keyboardCar);
		keys.frontrightTransform = Make ("FrontRight", keyboardCar).transform;
		keys.frontleftTransform = Make ("FrontLeft", keyboardCar).transform;
		keys.rearrightTransform = Make ("RearRight", keyboardCar).transform;
		keys.rearleftTransform = Make ("RearLeft", keyboardCar).transform;
	}

	/// <summary>
	/// A level, hidden until Level_Manager shows it: its car first (with its bodies: the four garage cars in the first), then
	/// its CheckPointManager. An odd level has checkpoints at z 20 and 40, its final park at 60
	/// and a traffic car beside the road; an even one has a paint park at 30 and "Final Park1" at 60.
	/// </summary>
	static GameObject Level (string name, Level_Manager manager, GameController gc, changeColor paint, GameObject bar, int bodies)
	{
		// Built hidden under LevelManager, at the manager's origin.
		GameObject level = Make (name, manager.gameObject, false);
		level.AddComponent<level1> ();

		GameObject car = Make ("PlayerCar", level);
		car.tag = "User";
		// The Rigidbody is what makes Drive treat the car as a mover. Drive moves only vehicles
		// with a non-kinematic body, and only boxes on objects with a Rigidbody are tested against
		// the rest, so every overlap in the level is checked from the car's side.
		car.AddComponent<Rigidbody> ();
		// The car box is 2 wide, 1.5 high and 4 long. Traffic gets the same size.
		Box (car, 2, 1.5f, 4, false);
		car.AddComponent<EVP.VehicleController> ();
		car.AddComponent<GameOver_Collision> ();
		for (int i = 0; i < bodies; i++) {
			Add<MeshRenderer> ("Body" + i, car);
		}
		Make ("backLights", car, false);
		// Placed 1.2 up and 0.3 forward of the car's centre.
		At (Make ("camPosition", car), 0, 1.2f, 0.3f).AddComponent<CameraRotate> ();
		CarCollision collision = car.AddComponent<CarCollision> ();
		collision.watch_video_dialogue = gc.watch_video_dialogue;

		CheckPointManager checkPoints = Add<CheckPointManager> ("CheckPointManager", level);
		collision.cpm = checkPoints;
		checkPoints.next = Blank<Texture> ("nextCheckPoint");
		// The number of bodies doubles as the level's kind: more than one means checkpoints and
		// traffic.
		if (bodies > 1) {
			// The final park is the last entry of the array, after the checkpoints at 20 and 40.
			checkPoints.checkPoints = new GameObject[] { CheckPoint ("CheckPoint1", checkPoints, 20), CheckPoint ("CheckPoint2", checkPoints, 40), Park ("Final Park", checkPoints, 60, gc, paint, bar, true).gameObject };
			// Its x of 30 keeps it off the car's path. Its solid box reaches the car only if the
			// car's centre comes within 2 of x 30 while also near z 20.
			GameObject traffic = At (Make ("TrafficCar", level), 30, 0, 20);
			traffic.tag = "traffic";
			Box (traffic, 2, 1.5f, 4, false);
			for (int i = 0; i < 4; i++) {
				Make ("Tyre" + i, traffic);
			}
			traffic.AddComponent<NavMeshAgent> ().speed = 3;
			traffic.AddComponent<TyreMovement> ();
			traffic.AddComponent<SWS.navMove> ();
			Traffic_RayCast ray = traffic.AddComponent<Traffic_RayCast> ();
			ray.left_side = At (Make ("LeftSide", traffic), -0.8f, 0, 2.5f);
			ray.right_side = At (Make ("RightSide", traffic), 0.8f, 0, 2.5f);
			GameObject zone = Make ("TrafficZone", traffic);
			zone.tag = "traffic";
			// The zone is a trigger 4 wide and 8 long, centred on the traffic car and tagged like
			// it. A car meets it when its centre is within 3 in x and 6 in z.
			Box (zone, 4, 2, 8, true);
		} else {
			FinalParking paintPark = Park ("Final Park", checkPoints, 30, gc, paint, bar, false);
			paintPark.gameObject.tag = "paint";
			// Only the paint park is listed. "Final Park1" is built in the same CheckPointManager
			// but is not in the array.
			checkPoints.checkPoints = new GameObject[] { paintPark.gameObject };
			Park ("Final Park1", checkPoints, 60, gc, paint, bar, false);
		}
		return level;
	}

	static GameObject CheckPoint (string name, CheckPointManager manager, float z)
	{
		GameObject point = At (Make (name, manager.gameObject), 0, 0, z);
		point.tag = "checkPoints";
		point.AddComponent<CheckPoint> ();
		point.AddComponent<MeshRenderer> ();
		point.AddComponent<MyGizmos> ().size = 1;
		// 10 wide and 2 deep. With the car box 4 long, the car touches a checkpoint at z 20 while
		// its centre is between z 17 and 23, and within 6 of its x.
		Box (point, 10, 4, 2, true);
		return point;
	}

	/// <summary>
	/// A final park 10 long: ParkEnter on its entry half, ParkControl at its far end and three
	/// helpers that a car stopped at its centre covers.
	/// </summary>
	static FinalParking Park (string name, CheckPointManager manager, float z, GameController gc, changeColor paint, GameObject bar, bool completes)
	{
		GameObject park = At (Make (name, manager.gameObject), 0, 0, z);
		park.AddComponent<CheckPoint> ();
		park.AddComponent<MeshRenderer> ();
		// The park spans 6 across and 10 along z, so from z - 5 to z + 5.
		Box (park, 6, 4, 10, true);
		FinalParking final = park.AddComponent<FinalParking> ();
		final.parking_limit = 100;
		final.is_paint_level = completes;
		final.parking_Bar = bar;
		final.warning_message1 = Make ("EarlyWarning", null, false);
		final.warning_message2 = Make ("ParkWarning", null, false);
		final.car_colors = paint.color_done_buttons;
		final.disabled_controls = new GameObject[] { gc.car_Controls };
		final.paint_dialogue = paint.paint_dialogue;
		// Centred 2 before the park's centre, 4 long, it covers the entry half. The car touches it
		// while its centre is within 4 of that spot, between local z -6 and 2.
		Box (At (Make ("ParkEnter", park), 0, 0, -2), 6, 4, 4, true).gameObject.AddComponent<ParkEnter> ();
		// Centred 4 past the park's centre. The car touches it only when (4 + 2) / 2 = 3 exceeds
		// the gap, so only once the car's centre passes local z 1, that is world z 61 for the park
		// at 60. A car stopped at the centre does not touch it.
		Box (At (Make ("ParkControl", park), 0, 0, 4), 6, 4, 2, true).gameObject.AddComponent<ParkControl> ();
		// With the car centred in the park, helper 1 is 0.5 and 1 away from it in x and z, within
		// the 1.25 and 2.25 that the sizes allow, so it is covered. The other two helpers, at 0.5
		// and 1 away, are covered the same way.
		Box (At (Make ("ParkHelper1", park), -0.5f, 0, -1), 0.5f, 0.5f, 0.5f, true).gameObject.AddComponent<ParkHelper> ();
		Box (At (Make ("ParkHelper2", park), 0.5f, 0, -1), 0.5f, 0.5f, 0.5f, true).gameObject.AddComponent<ParkHelper> ();
		Box (At (Make ("ParkHelper3", park), 0, 0, 1), 0.5f, 0.5f, 0.5f, true).gameObject.AddComponent<ParkHelper> ();
		return final;
	}
}
