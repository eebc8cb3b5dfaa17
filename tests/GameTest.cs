using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh engine with the start's scenes, empty PlayerPrefs, game time at 1
/// and the scripts' statics as a new run has them.
/// </summary>
public abstract class GameTest
{
	protected const float frame = 1f / 30;

	protected GameTest ()
	{
		Host.Reset ();
		Scenes.Register ();
		MoPubAds.calls.Clear ();
		Heyzap.HZIncentivizedAd.TestOffer (null);
		Debug.lastLog = null;
		GameController.isPaused = false;
		GameController.isGameover = false;
		GameController.isRestartButton = false;
		MainMenuScene.isBeginnerMode = false;
		MainMenuScene.isAdvanceMode = false;
		Constants.gamepause = false;
		LevelSelectionSceneScriptLatest.levelselected = 1;
		boostSelection.isNitro = boostSelection.isRepair = boostSelection.isArmor = false;
		RewindManager.RewindStarted = false;
		RewindManager.MyRewindBool = new bool[0];
	}

	protected static void Load (int scene)
	{
		Application.LoadLevel (scene);
		Drive.Frame (frame);
	}

	protected static void Play (float seconds)
	{
		for (float t = 0; t < seconds; t += frame) {
			Drive.Frame (frame);
		}
	}

	protected static T Find<T> () where T : Component
	{
		return Object.FindObjectsOfType<T> () [0];
	}

	protected static Transform Car {
		get { return GameObject.FindGameObjectWithTag ("User").transform; }
	}

	protected static EVP.VehicleController Vehicle {
		get { return Car.GetComponent<EVP.VehicleController> (); }
	}

	/// <summary>
	/// The game scene in the mode and with the level that the menu and level selection chose.
	/// </summary>
	protected static GameController StartGame (bool beginner, int level)
	{
		MainMenuScene.isBeginnerMode = beginner;
		MainMenuScene.isAdvanceMode = !beginner;
		LevelSelectionSceneScriptLatest.levelselected = level;
		Load (3);
		Play (0.4f);
		return Find<GameController> ();
	}

	/// <summary>
	/// Full throttle straight on until the car is past z or can no longer move.
	/// </summary>
	protected static void DriveTo (float z)
	{
		EVP.VehicleController vehicle = Vehicle;
		vehicle.throttleInput = 1;
		for (int i = 0; i < 600 && Car.position.z < z && !Car.GetComponent<Rigidbody> ().isKinematic; i++) {
			Drive.Frame (frame);
		}
		vehicle.throttleInput = 0;
	}

	/// <summary>
	/// Level 1 driven through both checkpoints into its final park, and the level-complete dialog.
	/// </summary>
	protected static GameController CompleteLevel1 ()
	{
		PlayerPrefs.SetInt ("beginner_levels", 1);
		GameController gc = StartGame (true, 1);
		DriveTo (60);
		Play (3.2f);
		return gc;
	}
}
