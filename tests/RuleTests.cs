/*
 * Tests the game's rules: a whole run through Program.Main with console output captured, star
 * thresholds, best times per level, level unlocking, price and level thresholds for cars and
 * boosts, the parking triggers and the level timer. The game-scene tests begin with StartGame,
 * which sets the mode flags and the level and then loads scene 3.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void StartPlaysLevelOneThroughToTheNextLevel ()
	{
		StringWriter output = new StringWriter ();
		// Main writes its report to the console, so output goes to a StringWriter. The finally
		// block restores standard output even if Main throws.
		System.Console.SetOut (output);
		try {
			Program.Main ();
		} finally {
			System.Console.SetOut (new StreamWriter (System.Console.OpenStandardOutput ()) { AutoFlush = true });
		}
		Assert.Contains ("Checkpoint 2 passed", output.ToString ());
		// Level 1 finished in 6 s earns 3 stars and a score of 1200, and the next level starts
		// with 250 s.
		Assert.Contains ("Level complete: 3 stars, time 6 Sec, best time 6 sec, score 1200", output.ToString ());
		Assert.Contains ("Next: Level2 starts, 250 seconds left", output.ToString ());
	}

	[Fact]
	public void StarsFollowTheTimeAndKeepABetterEarlierResult ()
	{
		GameController gc = StartGame (true, 1);
		// 250 s levels: under 62 s earns 3 stars, under 125 s 2, else 1.
		gc.starCalculator (61, 0);
		// Each call writes the stars for the level index it is given: index 0 gets 3 stars for 61
		// s, and index 3 gets 1 star for 125 s.
		gc.starCalculator (62, 1);
		gc.starCalculator (124, 2);
		gc.starCalculator (125, 3);
		Assert.Equal (new[] { 3, 2, 2, 1 }, new[] { 0, 1, 2, 3 }.Select (i => PlayerPrefs.GetInt ("beginner_level" + i + "stars")));
		// A slower 200 s run on index 0 leaves the stored 3 stars in place.
		gc.starCalculator (200, 0);
		Assert.Equal (3, PlayerPrefs.GetInt ("beginner_level0stars"));
		// Index 10 writes advance_level0stars, so indices from 10 up count advance levels.
		gc.starCalculator (100, 10);
		Assert.Equal (2, PlayerPrefs.GetInt ("advance_level0stars"));
	}

	[Fact]
	public void BestTimeIsKeptPerLevel ()
	{
		GameController gc = StartGame (true, 1);
		// Each row holds the level, the run time and the expected best. For level 0, 40 is stored,
		// 50 keeps 40 and 30 replaces it. Level 4 keeps its own best of 70, which the text then
		// shows.
		foreach (int[] run in new[] { new[] { 0, 40, 40 }, new[] { 0, 50, 40 }, new[] { 0, 30, 30 }, new[] { 4, 70, 70 } }) {
			PlayerPrefs.SetInt ("currentLevel", run [0]);
			PlayerPrefs.SetInt ("time", run [1]);
			gc.bestTimeCalculator ();
			Assert.Equal (run [2], PlayerPrefs.GetInt ("best" + run [0]));
		}
		Assert.Equal ("70 SEC", gc.bestTime.text);
		Assert.Equal (30, PlayerPrefs.GetInt ("best0"));
	}

	[Fact]
	public void CompletingTheNewestLevelUnlocksTheNextAndLevelTenHasNoNext ()
	{
		GameController gc = StartGame (true, 1);
		PlayerPrefs.SetInt ("beginner_levels", 3);
		gc.GameOverMessage (2);
		// The result appears after a delay, so 3.1 s pass first. Level 1 with three levels already
		// done leaves the count at 3.
		Play (3.1f);
		Assert.Equal (3, PlayerPrefs.GetInt ("beginner_levels"));
		Assert.True (gc.Nextbutton.activeSelf);

		PlayerPrefs.SetInt ("beginner_levels", 10);
		gc = StartGame (true, 10);
		gc.GameOverMessage (2);
		Play (3.1f);
		// Finishing level 10 as the newest level raises the count to 11, but there is no next
		// button.
		Assert.Equal (11, PlayerPrefs.GetInt ("beginner_levels"));
		Assert.False (gc.Nextbutton.activeSelf);
		Assert.Equal ("2400", gc.MoneyScore.text);
	}

	[Fact]
	public void CarAndBoostPricesHaveTheirThresholds ()
	{
		PlayerPrefs.SetInt ("currentCash", 1199);
		Load (2);
		vehicleSelection vs = Find<vehicleSelection> ();
		// 1199 is one short of car 0's 1200; exactly 1200 buys it and leaves 0.
		vs.buyButton ();
		Assert.Equal (0, PlayerPrefs.GetInt ("car0Unclock"));
		PlayerPrefs.SetInt ("currentCash", 1200);
		vs.buyButton ();
		Assert.Equal (1, PlayerPrefs.GetInt ("car0Unclock"));
		Assert.Equal (0, PlayerPrefs.GetInt ("currentCash"));

		// Car 2 needs five completed beginner levels: 4 is refused and 5 stores activeCar as 2. No
		// frame is driven, so the garage stays loaded.
		PlayerPrefs.SetInt ("beginner_levels", 4);
		vs.nextButton ();
		vs.nextButton ();
		vs.nextScene ();
		Assert.True (vs.notAllowedDialogue.activeSelf);
		PlayerPrefs.SetInt ("beginner_levels", 5);
		vs.nextScene ();
		Assert.Equal (2, PlayerPrefs.GetInt ("activeCar"));

		boostSelection boost = Find<boostSelection> ();
		PlayerPrefs.SetInt ("currentCash", 1999);
		// 1999 does not buy nitro here, but 1100 pays for armor and repair exactly, down to 0.
		boost.nitroBuyButton ();
		Assert.False (boostSelection.isNitro);
		PlayerPrefs.SetInt ("currentCash", 1100);
		boost.armorBuyButton ();
		boost.repairBuyButton ();
		Assert.True (boostSelection.isArmor && boostSelection.isRepair);
		Assert.Equal (0, PlayerPrefs.GetInt ("currentCash"));

		// An empty purse is refilled to 2000 when the garage opens.
		Load (2);
		Assert.Equal ("2000", Find<vehicleSelection> ().currentCashText.text);
	}

	[Fact]
	public void ParkingEntryAndTheParkingLimit ()
	{
		StartGame (true, 1);
		Collider car = Car.GetComponent<Collider> ();
		FinalParking park = GameObject.Find ("Final Park").GetComponent<FinalParking> ();
		GameObject helper = park.transform.FindChild ("ParkHelper1").gameObject;
		// Messages are sent straight to the trigger objects with the car's collider, so no
		// collision needs to happen. Touching a helper before entering the park leaves the limit
		// at 100.
		helper.SendMessage ("OnTriggerEnter", car);
		Assert.Equal (100, park.parking_limit);

		DriveTo (42);
		park.gameObject.SendMessage ("OnTriggerEnter", car);
		Assert.True (park.Enable_Enter);
		// Entering at the far end warns for 2 s, and the parking bar then stays hidden.
		park.transform.FindChild ("ParkControl").gameObject.SendMessage ("OnTriggerEnter", car);
		Assert.True (park.warning_message2.activeSelf);
		park.transform.FindChild ("ParkEnter").gameObject.SendMessage ("OnTriggerStay", car);
		Assert.False (park.parking_Bar.activeSelf);
		Play (2.1f);
		Assert.False (park.warning_message2.activeSelf);

		// After leaving once, firstEntrance is false, and staying in ParkEnter now enables the
		// helpers.
		park.gameObject.SendMessage ("OnTriggerExit", car);
		Assert.False (park.firstEntrance);
		park.transform.FindChild ("ParkEnter").gameObject.SendMessage ("OnTriggerStay", car);
		Assert.True (park.Helper_Enable);
		helper.SendMessage ("OnTriggerEnter", car);
		park.transform.FindChild ("ParkHelper2").gameObject.SendMessage ("OnTriggerEnter", car);
		// Each helper entered raises the limit by 10: 100 becomes 120, and leaving one drops it to
		// 110.
		Assert.Equal (120, park.parking_limit);
		Play (0.5f);
		// While the limit is 120, half a second in the spot adds nothing to the parked timer.
		Assert.Equal (0, park.parked_in_Timer);
		helper.SendMessage ("OnTriggerExit", car);
		Assert.Equal (110, park.parking_limit);

		// Leaving the park hides the bar and turns the helpers off again.
		park.gameObject.SendMessage ("OnTriggerExit", car);
		Assert.False (park.parking_Bar.activeSelf);
		Assert.False (park.Helper_Enable);
	}

	[Fact]
	public void TimerLeavesOutPausedTimeAndResetsWhenPushedPastNow ()
	{
		StartGame (true, 1);
		Timer timer = Find<Timer> ();
		Text display = GameObject.Find ("TimerDisplay").GetComponent<Text> ();
		Play (2);
		// The display counts down from 250: after 2 s it shows 248. The 3 s spent paused are not
		// counted, so elapsed time is 3 once 1 more second has run.
		Assert.Equal ("248", display.text);
		timer.pause ();
		Play (3);
		Assert.Equal ("248", display.text);
		timer.resume ();
		Play (1);
		Assert.Equal ("247", display.text);
		Assert.Equal (3, timer.GetElapsedTime ());

		// An increment of 100 with only 3 s elapsed would push the start past now; the display
		// then shows the full 250.
		timer.Increment (100);
		Drive.Frame (frame);
		Assert.Equal ("250", display.text);

		// A decrement past the level's load adds elapsed time up to the time since the load.
		Play (2);
		timer.Decrement (100);
		Assert.Equal ((int)Time.timeSinceLevelLoad, timer.GetElapsedTime ());
	}
}
