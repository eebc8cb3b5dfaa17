/*
 * Runs the boost shop screen. boostButton swaps the car view for the boost panel and shows the
 * saved cash and the repair price for the car index vs.cc; backButton reverses that swap. Each buy
 * method reads "currentCash" from PlayerPrefs. If the cash passes that item's check, it sets a
 * static flag, writes the lower balance back, hides that item's buy button and the back button,
 * and refreshes the cash text; otherwise it opens the not-enough-cash dialogue. nextButton loads
 * the next scene in build order.
 */
using UnityEngine;
using UnityEngine.UI;

public class boostSelection : MonoBehaviour {

//	boosts screen related
	public GameObject cars;
	public GameObject BoostScreen;

	public GameObject nitro_button_buy;
	public GameObject repair_button_buy;
	public GameObject armour_button_buy;

	public GameObject back_button;

	public GameObject[] videoButtons;
	public  Text repairingCost;
	public GameObject propertiesBars;
	public GameObject propertiesValues;
	public GameObject notEnoughCashDialogue;
	public GameObject backNotEnoughButton;


	public vehicleSelection vs;

	/// <summary>
	/// Public statics keep their values across scene loads, so a purchase still holds after
	/// nextButton; nothing here sets them back to false.
	/// </summary>
	public static bool isNitro;
	public static bool isRepair;
	public static bool isArmor;

	public static int nitro_count;
	public static int repair_count;
	public static int armored_count;


	public Text currentCashText;

	private int[] repairCost;
	private int activeCar;
	private int presentCar;

//UI


	public Text my_text;


private bool is_get_armour;
private bool is_get_nitrous;
private bool is_get_repair;

	void Awake () 
	{
		
		
	} 
	
	void Start () 
	{	
		is_get_armour=false;
		is_get_nitrous=false;
		is_get_repair=false;
	
		// Indexed by the car index read from vs.cc, so it needs one entry per car; if cc were 4,
		// boostButton would throw IndexOutOfRangeException.
		repairCost= new int[4]{300, 1000, 3000, 5000};
		
	


	}
	void Update()
	{
		// Copies the carousel index from vehicleSelection every frame, so repairBuyButton always
		// sees the car currently shown.
		presentCar=vs.cc;
	}

	public void boostButton()
	{

		int currentCash =  PlayerPrefs.GetInt("currentCash");
		
		currentCashText.text=currentCash.ToString();
		BoostScreen.SetActive(true);
		cars.SetActive(false);

		propertiesBars.SetActive(false);
		propertiesValues.SetActive(false);


		// Captured only when the screen opens, so the repair price shown belongs to the car
		// selected at that moment.
		activeCar =vs.cc;
		
		Debug.Log("Active car =  " + activeCar);
	
	repairingCost.text = repairCost[activeCar].ToString();

	
		Debug.Log(currentCashText.text);

	}
	public void backButton()
	{
		BoostScreen.SetActive(false);
		propertiesBars.SetActive(true);
		propertiesValues.SetActive(true);
		cars.SetActive(true);
	}
	public void nextButton()
	{
		
		Application.LoadLevel(Application.loadedLevel+1);
		
	}

	public void nitroBuyButton()
	{
		activeCar=vs.cc;
		int currentCash =  PlayerPrefs.GetInt("currentCash");
		if(currentCash>=2000)
		{

		isNitro=true;
		currentCash=currentCash-1500;

		PlayerPrefs.SetInt("currentCash",currentCash);

		nitro_button_buy.SetActive(false);
		back_button.SetActive(false);
		// The text is read back from PlayerPrefs, not from the local, so it shows the balance that
		// was actually stored.
		currentCashText.text= PlayerPrefs.GetInt("currentCash").ToString();

               	
		}
		else
		{
			Debug.Log("not enough cash");
			notEnoughCashDialogue.SetActive(true);
				
		}

	}
	

	
	public void repairBuyButton()
	{
		

		int currentCash =  PlayerPrefs.GetInt("currentCash");
		if(currentCash>=300)
		{
			
			isRepair=true;
			
			
			repair_button_buy.SetActive(false);
			back_button.SetActive(false);
			Debug.Log("repairCost = "+repairCost[presentCar]);
		
			currentCash=currentCash-300;
			PlayerPrefs.SetInt("currentCash",currentCash);
			
			currentCashText.text= PlayerPrefs.GetInt("currentCash").ToString();


		}
		else
		{
			notEnoughCashDialogue.SetActive(true);
			
		}

		
	}
	
	public void armorBuyButton()
	{
		int currentCash =  PlayerPrefs.GetInt("currentCash");
		if(currentCash>=800)
		{
			
			Debug.Log("pressed");
			isArmor=true;
			
			// Example: exactly 800 passes the check above and leaves a stored balance of 0.
			currentCash=currentCash-800;
			PlayerPrefs.SetInt("currentCash",currentCash);
		
			armour_button_buy.SetActive(false);
			back_button.SetActive(false);
			currentCashText.text= PlayerPrefs.GetInt("currentCash").ToString();

	
		}
		else
		{
			Debug.Log("not enough cash");
			notEnoughCashDialogue.SetActive(true);
				
		}

	}
	public void backNotEnoughCash()
	{
		notEnoughCashDialogue.SetActive(false);
	}

	
	public void armorVideoButtonPressed()
	{
		
	}
	public void repairVideoButtonPressed()
	{
		
	}
	public void nitroVideoButtonPressed()
	{
	}
	
}
