/*
 * Tests the level-selection scene in both its current script and the older LevelSelection script.
 * The tests cover the locks and star icons read from PlayerPrefs, the button press scaling, the
 * delayed load of the game, and the back button. The mode is set through MainMenuScene's static
 * flags before Load, because the scene reads them as it loads.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
	[Fact]
	public void LocksAndStarsShowTheProgressOfTheMode ()
	{
		MainMenuScene.isBeginnerMode = true;
		PlayerPrefs.SetInt ("beginner_level0stars", 2);
		PlayerPrefs.SetInt ("advance_level0stars", 3);
		Load (1);
		LevelSelectionSceneScriptLatest select = Find<LevelSelectionSceneScriptLatest> ();
		// Loading with no stored progress writes beginner_levels as 1, so only the first lock is
		// hidden.
		Assert.Equal (1, PlayerPrefs.GetInt ("beginner_levels"));
		Assert.False (select.Locks [0].activeSelf);
		Assert.All (select.Locks [1..], l => Assert.True (l.activeSelf));
		Transform first = select.LevelPictures [0].transform;
		// The beginner star count of 2 shows child 1 of the first picture and hides child 2. In
		// advance mode, with 3 stars stored, child 2 shows.
		Assert.True (first.GetChild (1).gameObject.activeSelf);
		Assert.False (first.GetChild (2).gameObject.activeSelf);
		Assert.Contains ("show:" + MoPubAds._interstitialOnSelectionId, MoPubAds.calls);

		MainMenuScene.isBeginnerMode = false;
		// This advance-mode load still reads beginner_levels: a value of 3 unlocks indices 0 to 2
		// and leaves 3 locked.
		PlayerPrefs.SetInt ("beginner_levels", 3);
		Load (1);
		select = Find<LevelSelectionSceneScriptLatest> ();
		Assert.False (select.Locks [2].activeSelf);
		Assert.True (select.Locks [3].activeSelf);
		Assert.True (select.LevelPictures [0].transform.GetChild (2).gameObject.activeSelf);
	}

	[Fact]
	public void LevelButtonLoadsTheGameWithThatLevelAndBackReturnsToTheMenu ()
	{
		MainMenuScene.isBeginnerMode = true;
		Load (1);
		LevelSelectionSceneScriptLatest select = Find<LevelSelectionSceneScriptLatest> ();
		GameObject button = select.LevelPictures [1];
		// Pressing scales the picture to 0.8 and releasing scales it back to 1.
		select.levelNumClickeDown (button);
		Assert.Equal (0.8f, button.transform.localScale.x);
		select.levelNumClickeUp (button);
		Assert.Equal (1f, button.transform.localScale.x);
		select.levelNumClick (2);
		Assert.True (select.loading.activeSelf);
		// The load is delayed: the scene is still 1 after 0.9 s and is 3 by 1.2 s. Level 2
		// activates levels[1] and stores currentLevel as 1, so both are zero-based.
		Play (0.9f);
		Assert.Equal (1, Application.loadedLevel);
		Play (0.3f);
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (GameObject.Find ("LevelManager").GetComponent<Level_Manager> ().levels [1].activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("currentLevel"));

		Load (1);
		Find<LevelSelectionSceneScriptLatest> ().BackBtnClick ();
		Play (0.6f);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void OlderLevelSelectionPlaysUnlockedLevelsOnly ()
	{
		PlayerPrefs.SetInt ("beginner_levels", 2);
		Load (1);
		LevelSelection older = Find<LevelSelection> ();
		// With beginner_levels at 2, level 3 is refused with a log and the scene stays; level 2
		// loads scene 2 and sets levelselected.
		older.LevelButtons (3);
		older.SelectButton ();
		Assert.Equal ("Level is locked", Debug.lastLog);
		Drive.Frame (frame);
		Assert.Equal (1, Application.loadedLevel);

		older.LevelButtons (2);
		older.SelectButton ();
		Drive.Frame (frame);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (2, LevelSelectionSceneScriptLatest.levelselected);
	}
}
