/*
 * Tests the garage scene's vehicleSelection and boostSelection scripts by calling their button
 * handlers directly and checking the texts, visibility and PlayerPrefs each one leaves behind.
 * Each test loads scene 2 on the fresh state the GameTest constructor sets up. Where a handler
 * loads another scene, one Drive.Frame runs before Application.loadedLevel is read, because the
 * load shows only after a frame. The first assertions show that empty PlayerPrefs give a cash
 * display of 2000.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	/// <summary>
	/// Each access runs Find again, so after scene 2 is reloaded it returns the component in the
	/// new scene.
	/// </summary>
	vehicleSelection Garage {
		get { return Find<vehicleSelection> (); }
	}

	[Fact]
	public void NextAndPreviousShowEachCarsStatsPriceAndState ()
	{
		// With car 1 marked sold, car 1 shows the sold tag and hides the buy button, while car 0,
		// with no key of its own, stays locked behind a buy button.
		PlayerPrefs.SetInt ("car1Sold", 1);
		Load (2);
		vehicleSelection vs = Garage;
		Assert.Equal ("2000", vs.currentCashText.text);
		Assert.Equal ("1200", vs.carCostText.text);
		Assert.True (vs.lockImage.activeSelf);
		Assert.True (vs.buy_Button.activeSelf);

		vs.nextButton ();
		Assert.False (vs.cars [0].activeSelf);
		Assert.True (vs.cars [1].activeSelf);
		Assert.Equal ("3000", vs.carCostText.text);
		Assert.Equal ("1000", vs.repairCostText.text);
		Assert.Equal (0.7f, vs.carHealthBar.fillAmount);
		Assert.True (vs.soldTag.activeSelf);
		Assert.False (vs.buy_Button.activeSelf);

		// Three presses starting at index 1 end with cc at 3, not 4, so the index does not move
		// past 3.
		vs.nextButton ();
		vs.nextButton ();
		vs.nextButton ();
		Assert.Equal (3, vs.cc);
		Assert.Equal ("28000", vs.carCostText.text);

		// Stepping back shows car 2, which has no keys of its own, so it is unsold and locked at
		// 16000.
		vs.previousButton ();
		Assert.Equal (2, vs.cc);
		Assert.Equal ("16000", vs.carCostText.text);
		Assert.False (vs.soldTag.activeSelf);
		Assert.True (vs.lockImage.activeSelf);
	}

	[Fact]
	public void BuyingTakesTheCashOrShowsNotEnoughCash ()
	{
		Load (2);
		vehicleSelection vs = Garage;
		// Car 0 costs 1200, so buying from 2000 leaves 800 in both the pref and the text, writes
		// car0Unclock as 1, and hides the lock.
		vs.buyButton ();
		Assert.Equal (1, PlayerPrefs.GetInt ("car0Unclock"));
		Assert.Equal (800, PlayerPrefs.GetInt ("currentCash"));
		Assert.Equal ("800", vs.currentCashText.text);
		Assert.False (vs.lockImage.activeSelf);
		Assert.True (vs.next_button.activeSelf);

		vs.nextButton ();
		// Car 1's 3000 is more than the 800 left, so nothing is written and the dialog replaces
		// allCars until backNotEnoughCash swaps them back.
		vs.buyButton ();
		Assert.Equal (0, PlayerPrefs.GetInt ("car1Unclock"));
		Assert.True (vs.notEnoughCashDialogue.activeSelf);
		Assert.False (vs.allCars.activeSelf);
		vs.backNotEnoughCash ();
		Assert.False (vs.notEnoughCashDialogue.activeSelf);
		Assert.True (vs.allCars.activeSelf);
	}

	[Fact]
	public void StartingNeedsEnoughCompletedLevelsForTheCar ()
	{
		Load (2);
		// With no levels completed, car 1 is refused. Once beginner_levels is 2, the same call
		// loads scene 3 and stores car index 1 and its value 3000.
		Garage.nextButton ();
		Garage.nextScene ();
		Assert.True (Garage.notAllowedDialogue.activeSelf);
		Assert.False (Garage.allCars.activeSelf);
		Garage.backNotAllowedButtonPressed ();
		Assert.False (Garage.notAllowedDialogue.activeSelf);

		PlayerPrefs.SetInt ("beginner_levels", 2);
		Garage.nextScene ();
		Drive.Frame (frame);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (1, PlayerPrefs.GetInt ("activeCar"));
		Assert.Equal (3000, PlayerPrefs.GetInt ("carValue"));

		Load (2);
		// backScene leaves the garage for scene 1.
		Garage.backScene ();
		Drive.Frame (frame);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void BoostScreenBuysNitroRepairAndArmourWithTheCash ()
	{
		Load (2);
		boostSelection boost = Find<boostSelection> ();
		Garage.nextButton ();
		// A frame runs after choosing car 1 and before the boost screen opens. The screen then
		// shows 1000 as the repair cost, which is car 1's repair cost in the first test.
		Drive.Frame (frame);
		boost.boostButton ();
		Assert.True (boost.BoostScreen.activeSelf);
		Assert.False (boost.cars.activeSelf);
		Assert.Equal ("2000", boost.currentCashText.text);
		Assert.Equal ("1000", boost.repairingCost.text);

		// Here cash falls from 2000 to 500 after nitro and from 500 to 200 after repair. Buying
		// also hides that boost's buy button and the boost screen's back button.
		boost.nitroBuyButton ();
		Assert.True (boostSelection.isNitro);
		Assert.Equal ("500", boost.currentCashText.text);
		Assert.False (boost.nitro_button_buy.activeSelf);
		Assert.False (boost.back_button.activeSelf);
		boost.repairBuyButton ();
		Assert.True (boostSelection.isRepair);
		Assert.Equal (200, PlayerPrefs.GetInt ("currentCash"));
		// With 200 left, armor is refused: isArmor stays false and the not-enough-cash dialog
		// opens.
		boost.armorBuyButton ();
		Assert.False (boostSelection.isArmor);
		Assert.True (boost.notEnoughCashDialogue.activeSelf);
		boost.backNotEnoughCash ();
		Assert.False (boost.notEnoughCashDialogue.activeSelf);

		boost.backButton ();
		Assert.False (boost.BoostScreen.activeSelf);
		Assert.True (boost.cars.activeSelf);
		// The boost screen's own next button loads the game scene.
		boost.nextButton ();
		Drive.Frame (frame);
		Assert.Equal (3, Application.loadedLevel);
	}
}
