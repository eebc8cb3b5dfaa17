using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does Unity's part for the game's scripts and plays as a player would, from the main
/// menu through level 1 to the start of level 2, printing what the game shows.
/// </summary>
public static class Program
{
	const float frame = 1f / 30;

	public static void Main ()
	{
		Scenes.Register ();
		Application.LoadLevel (0);
		Drive.Frame (frame);
		Console.WriteLine ("Main menu: Beginner");
		UnityEngine.Object.FindObjectsOfType<MainMenuScene> () [0].begginerModeButton ();
		Drive.Frame (frame);
		Console.WriteLine ("Level selection: level 1");
		UnityEngine.Object.FindObjectsOfType<LevelSelectionSceneScriptLatest> () [0].levelNumClick (1);
		Play (1.2f);

		GameController gc = GameObject.Find ("gameController").GetComponent<GameController> ();
		AcceleratewithHandBrake pedals = UnityEngine.Object.FindObjectsOfType<AcceleratewithHandBrake> () [0];
		Transform car = GameObject.FindGameObjectWithTag ("User").transform;
		Text timer = GameObject.Find ("TimerDisplay").GetComponent<Text> ();
		Console.WriteLine ("Driving level 1, " + timer.text + " seconds left");
		pedals.Accelerate ();
		pedals.Right ();
		Play (0.2f);
		pedals.Left ();
		Play (0.2f);
		pedals.Straigth ();
		CarCollision collision = car.GetComponent<CarCollision> ();
		// Drives on until game over. passed keeps the last count printed, so each rise prints
		// once, and a rise of two within one frame prints only the new total.
		for (int passed = 0; !GameController.isGameover; Drive.Frame (frame)) {
			if (collision.checkPoint_counter > passed) {
				passed = collision.checkPoint_counter;
				Console.WriteLine ("Checkpoint " + passed + " passed, " + timer.text + " seconds left");
			}
		}
		Console.WriteLine ("Parked at " + car.position + ", " + timer.text + " seconds left");
		pedals.Remove_Acceleration ();
		pedals.HandBrake (1);
		// Waits at most 300 frames, ten seconds of game time at a time scale of 1, so the run ends
		// even if the dialogue never shows.
		for (int i = 0; i < 300 && !gc.Gamedialoge.activeSelf; i++) {
			Drive.Frame (frame);
		}
		Console.WriteLine ("Level complete: " + PlayerPrefs.GetInt ("beginner_level0stars") + " stars, time " + gc.TimeScore.text + ", best time " + gc.bestTime.text + ", score " + gc.MoneyScore.text);

		gc.nextClickTaskComplete ();
		Play (0.1f);
		foreach (GameObject level in GameObject.Find ("LevelManager").GetComponent<Level_Manager> ().levels) {
			if (level.activeSelf) {
				Console.WriteLine ("Next: " + level.name + " starts, " + GameObject.Find ("TimerDisplay").GetComponent<Text> ().text + " seconds left");
			}
		}
	}

	static void Play (float seconds)
	{
		// t grows by one frame each pass, so 0.2 seconds runs about six frames, and float rounding
		// can add one more.
		for (float t = 0; t < seconds; t += frame) {
			Drive.Frame (frame);
		}
	}
}
