/*
 * Drives the car selection screen as a carousel over the cars array. The shown index, carCounter,
 * is copied to the public field cc for boostSelection to read. Start seeds the saved cash and sets
 * up the panel for car 0. nextButton and previousButton step the index, swap which car object is
 * active, refresh the price texts and stat bars, and rebuild the sold, locked or unlocked button
 * state from PlayerPrefs keys such as "car1Sold" and "car1Unclock". buyButton spends "currentCash"
 * to set an unlock key, and nextScene checks the "beginner_levels" progress before storing
 * "activeCar" and loading the next scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class vehicleSelection : MonoBehaviour {

	public GameObject[] cars;

	public Text carCostText;
	public Text repairCostText;
	public Text currentCashText;

	
	public GameObject lockImage;
	
	

	public static bool isCar0Lock ;
	public static bool isCar1Lock;
	public static bool isCar2Lock;
	public static bool isCar3Lock;

	


	public GameObject buy_Button;
	public GameObject next_button;
	public GameObject boost_Selection_Button;

	public GameObject allCars;

	/// <summary>
	/// Both price arrays are indexed by carCounter, so each needs an entry for every element of
	/// cars.
	/// </summary>
	private int[] carCost;

	private int[] repairCost;



	public GameObject notEnoughCashDialogue;
	public GameObject notAllowedDialogue;
	public GameObject notAllowedBackButton;
	public Text notAllowedText;


	public Image carHealthBar;
	public Image carSpeed;
   	public Image carControls;
	public Image carBrakes;

	public GameObject soldTag;
	public GameObject dollar;

	/// <summary>
	/// Stays within 0 to cars.Length-1: nextButton only steps forward below the last index, and
	/// previousButton only steps back above 0.
	/// </summary>
	private int carCounter;

	/// <summary>
	/// Public so boostSelection can read it, and hidden from the inspector. It changes only when
	/// the carousel moves, so it stays at its default 0 until then, which matches carCounter.
	/// </summary>
	[HideInInspector]
	public int cc;

	public Text abc;

	// Use this for initialization
	void Start () 
	{
		carCounter= 0;

		// GetInt with default 0 cannot tell a missing key from a saved balance of 0, so a balance
		// spent down to exactly 0 is refilled to 2000 on the next Start.
		if (PlayerPrefs.GetInt ("currentCash", 0) == 0) 
		{

			PlayerPrefs.SetInt("currentCash",2000);
		}
	
		currentCashText.text=PlayerPrefs.GetInt("currentCash").ToString();

		// Prices by slot, which buyButton charges.
		carCost = new int[] {1200,3000,16000,28000 };
		repairCost= new int[]{300, 1000, 3000, 5000 };

		//car 0 all Conditions
		if(PlayerPrefs.GetInt("car0Sold")==1)
		{
			// A sold car hides every action button, including buy, next and boost; otherwise the
			// unlock key decides between showing the lock with buy, or next with boost.
			soldTag.SetActive(true);
			
			lockImage.SetActive(false);
			buy_Button.SetActive(false);
			
			next_button.SetActive(false);
			boost_Selection_Button.SetActive(false);
			
		}
		else
		{
		

			soldTag.SetActive(false);

		
		
		
		
		// These key strings must match exactly the ones buyButton writes, or a bought car shows as
		// locked again.
		if(PlayerPrefs.GetInt("car0Unclock")==1)
		{
			
			lockImage.SetActive(false);
			buy_Button.SetActive(false);
			
			next_button.SetActive(true);
			boost_Selection_Button.SetActive(true);
				carCostText.text=carCost[0].ToString();
				repairCostText.text=repairCost[0].ToString();
		}
		else
		{
			carCostText.text=carCost[0].ToString();
			repairCostText.text=repairCost[0].ToString();
			
			lockImage.SetActive(true);
			buy_Button.SetActive(true);
			
			next_button.SetActive(false);
			boost_Selection_Button.SetActive(false);

		}
		}
		//car 0 all Conditions

		if(carCounter==0)
		{
	
			carHealthBar.fillAmount=0.3f;
			carSpeed.fillAmount=0.7f;
			carControls.fillAmount=0.8f;
			carBrakes.fillAmount=0.9f;

		}

	}
	

	void Update () 
	{
		
	}

	public void nextButton()
	{

		// Example with four cars: at carCounter 3, the test 3 < 3 fails and the call changes
		// nothing, not even the stat bars.
		if(carCounter<cars.Length-1) 
		{
			// The outgoing car is turned off before the index moves, so only one car object is
			// active at a time.
			cars[carCounter].SetActive(false);
			carCounter++;
			
			cars[carCounter].SetActive(true);
			cc= carCounter ;

			if(carCounter==0)
			{
				carHealthBar.fillAmount=0.3f;
				carSpeed.fillAmount=0.7f;
				carControls.fillAmount=0.3f;
				carBrakes.fillAmount=0.9f;
			}
			else if(carCounter==1)
			{
				carHealthBar.fillAmount=0.7f;
				carSpeed.fillAmount=0.3f;
				carControls.fillAmount=0.5f;
				carBrakes.fillAmount=0.5f;

			}
			else if(carCounter==2)
			{
				carHealthBar.fillAmount=0.3f;
				carSpeed.fillAmount=0.7f;
				carControls.fillAmount=0.8f;
				carBrakes.fillAmount=0.9f;
				
			}
			else if(carCounter==3)
			{
				carHealthBar.fillAmount=0.8f;
				carSpeed.fillAmount=0.3f;
				carControls.fillAmount=0.5f;
				carBrakes.fillAmount=0.5f;
				
			}
			else
			{
				
			}



			// The texts follow any index reached, but the widget blocks below handle only indexes
			// 0 to 3; a higher index would keep the buttons of the car shown before it.
			carCostText.text=carCost[carCounter].ToString();
			repairCostText.text=repairCost[carCounter].ToString();
			
			if(carCounter==0)
			{
				
				if(PlayerPrefs.GetInt("car0Sold")==1)
				{

					soldTag.SetActive(true);

					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				else
				{
					
					soldTag.SetActive(false);

				
				if(PlayerPrefs.GetInt("car0Unclock")==1)
				{
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(true);
					boost_Selection_Button.SetActive(true);
					
				}
				else
				{
					
					lockImage.SetActive(true);
					buy_Button.SetActive(true);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				}
			}
			
			if(carCounter==1)
			{
				Debug.Log("car 1 sold = " + PlayerPrefs.GetInt("car1Sold"));

				if(PlayerPrefs.GetInt("car1Sold")==1)
				{




					soldTag.SetActive(true);

					Debug.Log("car 1 soled");
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}

				else 
				{
					soldTag.SetActive(false);
					Debug.Log("car 1 not soled");

				if(PlayerPrefs.GetInt ("car1Unclock")==1)
				{
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(true);
					boost_Selection_Button.SetActive(true);
					
				}
				else
				{

					lockImage.SetActive(true);
					buy_Button.SetActive(true);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				
			}
			}
			if(carCounter==2)
			{
				if(PlayerPrefs.GetInt("car2Sold")==1)
				{

					soldTag.SetActive(true);
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				else
				{
					soldTag.SetActive(false);

				if(PlayerPrefs.GetInt("car2Unclock")==1)
				{
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(true);
					boost_Selection_Button.SetActive(true);
					
				}
				else
				{
					
					lockImage.SetActive(true);
					buy_Button.SetActive(true);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}

				}
			}
			if(carCounter==3)
			{
				// Car 3 has no sold check, so its tag is always cleared and only the unlock key
				// decides its buttons.
				soldTag.SetActive(false);

				if(PlayerPrefs.GetInt ("car3Unclock")==1)
				{
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(true);
					boost_Selection_Button.SetActive(true);
					
				}
				else
				{
					lockImage.SetActive(true);
					buy_Button.SetActive(true);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
			}
			
			
		}

	}

	public void previousButton()
	{

		// Stepping back at index 0 does nothing here, but the stat-bar block after this guard
		// still runs for the current index.
		if(carCounter>0)
		{
			cars[carCounter].SetActive(false);
			carCounter--;
			
			cars[carCounter].SetActive(true);
			cc=carCounter;

			carCostText.text=carCost[carCounter].ToString();
			repairCostText.text=repairCost[carCounter].ToString();

			if(carCounter==0)
			{
				soldTag.SetActive(false);

				if(PlayerPrefs.GetInt("car0Sold")==1)
				{
					soldTag.SetActive(true);

					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				else
				{
					
					soldTag.SetActive(false);

				
				if(PlayerPrefs.GetInt("car0Unclock")==1)
				{
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(true);
					boost_Selection_Button.SetActive(true);
					
				}
				else
				{
					
					lockImage.SetActive(true);
					buy_Button.SetActive(true);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				}
			}
			
			if(carCounter==1)
			{
				Debug.Log("car pre 1 sold = " + PlayerPrefs.GetInt("car1Sold"));
				
				if(PlayerPrefs.GetInt("car1Sold")==1)
				{
					soldTag.SetActive(true);
					
					Debug.Log("car 1 soled");
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				
				else 
				{
					soldTag.SetActive(false);
					Debug.Log("car 1 not soled");
					
					if(PlayerPrefs.GetInt ("car1Unclock")==1)
					{
						lockImage.SetActive(false);
						buy_Button.SetActive(false);
						
						next_button.SetActive(true);
						boost_Selection_Button.SetActive(true);
						
					}
					else
					{
						
						lockImage.SetActive(true);
						buy_Button.SetActive(true);
						
						next_button.SetActive(false);
						boost_Selection_Button.SetActive(false);
						
					}
					
				}
			}
			if(carCounter==2)
			{
				if(PlayerPrefs.GetInt("car2Sold")==1)
				{
					
					soldTag.SetActive(true);
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				else
				{
					soldTag.SetActive(false);

				if(PlayerPrefs.GetInt("car2Unclock")==1)
				{
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(true);
					boost_Selection_Button.SetActive(true);
					
				}
				else
				{
					
					lockImage.SetActive(true);
					buy_Button.SetActive(true);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
				}
			}
			if(carCounter==3)
			{
				soldTag.SetActive(false);

				if(PlayerPrefs.GetInt ("car3Unclock")==1)
				{
					lockImage.SetActive(false);
					buy_Button.SetActive(false);
					
					next_button.SetActive(true);
					boost_Selection_Button.SetActive(true);
					
				}
				else
				{
					
					
					lockImage.SetActive(true);
					buy_Button.SetActive(true);
					
					next_button.SetActive(false);
					boost_Selection_Button.SetActive(false);
					
				}
			}



		}

		// Sits outside the guard above, so the bars are redrawn even when the index did not move.
		if(carCounter==0)
		{
			
			carHealthBar.fillAmount=0.3f;
			carSpeed.fillAmount=0.7f;
			carControls.fillAmount=0.8f;
			carBrakes.fillAmount=0.9f;
			
		}
		else if(carCounter==1)
		{
			carHealthBar.fillAmount=0.7f;
			carSpeed.fillAmount=0.3f;
			carControls.fillAmount=0.5f;
			carBrakes.fillAmount=0.5f;
			
		}
		else if(carCounter==2)
		{
			carHealthBar.fillAmount=0.3f;
			carSpeed.fillAmount=0.7f;
			carControls.fillAmount=0.8f;
			carBrakes.fillAmount=0.9f;
			
		}
		else if(carCounter==3)
		{
			carHealthBar.fillAmount=0.8f;
			carSpeed.fillAmount=0.3f;
			carControls.fillAmount=0.3f;
			carBrakes.fillAmount=0.5f;
			
		}
		else
		{
			
		}

	}

	/// <summary>
	/// Starts play with the shown car only once the saved "beginner_levels" count reaches its
	/// threshold: 0, 2, 5 or 8 for cars 0 to 3.
	/// </summary>
	public void nextScene()
	{

		Debug.Log("selected car = " +carCounter);
		int unlocked=PlayerPrefs.GetInt("beginner_levels");
		Debug.Log("unlocked = " +unlocked);

		// Car 0 needs no progress; the other cars compare the saved level count, which GetInt
		// returns as 0 when it was never stored.
		if(carCounter==0)
		{
			PlayerPrefs.SetInt("activeCar",carCounter);
			Application.LoadLevel(Application.loadedLevel+1);
		}
		else if(carCounter==1)
		{
			if(unlocked>=2)
			{
				PlayerPrefs.SetInt("activeCar",carCounter);
				Application.LoadLevel(Application.loadedLevel+1);
			}
			else
			{
				
				// allCars is hidden behind the dialogue; backNotAllowedButtonPressed shows it
				// again.
				allCars.SetActive(false);
				notAllowedDialogue.SetActive(true);
				notAllowedText.text="You complete previous levels with other cars to play this level with selected Car";
				Debug.Log("complete 5 levels");
			}
		}
		else if(carCounter==2)
		{
			if(unlocked>=5)
			{
				PlayerPrefs.SetInt("activeCar",carCounter);
				Application.LoadLevel(Application.loadedLevel+1);
			}
			else
			{
				
				allCars.SetActive(false);
				notAllowedDialogue.SetActive(true);
				notAllowedText.text="You complete previous levels with other cars to play this level with selected Car";
				Debug.Log("complete 5 levels");
			}
		}
		else if(carCounter==3)
		{
			if(unlocked>=8)
			{
				PlayerPrefs.SetInt("activeCar",carCounter);
				Application.LoadLevel(Application.loadedLevel+1);
			}
			else
			{
				Debug.Log("complete 7 levels");
				allCars.SetActive(false);
				notAllowedDialogue.SetActive(true);
				notAllowedText.text="You complete previous levels with other cars to play this level with selected Car";
				Debug.Log("complete 5 levels");
			}
		}
		else
		{
			
		}
		// Runs whichever branch was taken above, so the shown car's price is stored under both
		// keys even when play was refused. Example: carCounter 2 stores 16000.
		for (int i=0;i< cars.Length;i++)
		{
			
			if(carCounter==i)
			{
				Debug.Log("car cost = " + carCost[i]);
				PlayerPrefs.SetInt("staticCarValue",carCost[i]);
				Debug.Log("static var value = " + PlayerPrefs.GetInt("staticCarValue"));
				PlayerPrefs.SetInt("carValue",carCost[i]);
				
				break;
			}
			
		}

	}

	public void backNotAllowedButtonPressed()
	{
		// Restores the car view hidden by nextScene's refusal branch and closes that dialogue.
		allCars.SetActive(true);
		notAllowedDialogue.SetActive(false);
	}

	public void backScene()
	{

		// Loads the scene just before this one in build order.
		Application.LoadLevel(Application.loadedLevel-1);
	}

	/// <summary>
	/// Unlocks the shown car when the cash covers its price, so exactly 1200 buys car 0.
	/// </summary>
	public void buyButton()
	{
		Debug.Log(carCounter);
			int currentCash =  PlayerPrefs.GetInt("currentCash");
		Debug.Log(currentCash);
		// Each branch keeps the same order: set the unlock key, then subtract and save the cash,
		// then swap lock and buy for next, dollar and boost.
		if(carCounter==0)
		{
			if(currentCash>=carCost[0])
			{
				PlayerPrefs.SetInt("car0Unclock",1);

				currentCash=currentCash-carCost[0];
				
				PlayerPrefs.SetInt("currentCash",currentCash);
				
 			Debug.Log("Unlock = " +PlayerPrefs.GetInt("car0Unclock"));
				
				
				lockImage.SetActive(false);
				buy_Button.SetActive(false);
				
				next_button.SetActive(true);
				dollar.SetActive(true);
				boost_Selection_Button.SetActive(true);
				
			}
			else
			{
				
				// On failure allCars and dollar are hidden behind the dialogue; backNotEnoughCash
				// shows allCars again but leaves dollar hidden.
				allCars.SetActive(false);
				dollar.SetActive(false);
				notEnoughCashDialogue.SetActive(true);
				
			}

		}
		else if(carCounter==1)
		{
			if(currentCash>=carCost[1])
			{
				PlayerPrefs.SetInt("car1Unclock", 1);
				
				currentCash=currentCash-carCost[1];
				PlayerPrefs.SetInt("currentCash",currentCash);
				
				
				lockImage.SetActive(false);
				buy_Button.SetActive(false);
				next_button.SetActive(true);
				dollar.SetActive(true);
				boost_Selection_Button.SetActive(true);

				
			}
			else
			{

				allCars.SetActive(false);
				dollar.SetActive(false);
				notEnoughCashDialogue.SetActive(true);

				
			}
		
		
		}
		else if(carCounter==2)
		{
			if(currentCash>=carCost[2])
			{
				PlayerPrefs.SetInt("car2Unclock", 1);
				
				currentCash=currentCash-carCost[2];
				PlayerPrefs.SetInt("currentCash",currentCash);
				
				
				lockImage.SetActive(false);
				buy_Button.SetActive(false);
				next_button.SetActive(true);
				dollar.SetActive(true);
				boost_Selection_Button.SetActive(true);

				
			}
			else
			{

				allCars.SetActive(false);
				dollar.SetActive(false);
				notEnoughCashDialogue.SetActive(true);
				
			}
			
			
		}
		else if(carCounter==3)
		{
			if(currentCash>=carCost[3])
			{
				// The unlock key is the only saved state a purchase writes; nextButton and
				// previousButton read it to decide whether the lock comes back.
				PlayerPrefs.SetInt("car3Unclock", 1);
				
				currentCash=currentCash-carCost[3];
				PlayerPrefs.SetInt("currentCash",currentCash);
				
				
				lockImage.SetActive(false);
				buy_Button.SetActive(false);
				next_button.SetActive(true);
				dollar.SetActive(true);
				boost_Selection_Button.SetActive(true);

				
			}
			else
			{
				
				allCars.SetActive(false);
				dollar.SetActive(false);
				notEnoughCashDialogue.SetActive(true);
				
			}
			
			
		}
		else
		{
			
		}
	

		// Runs after every branch, so the label is refreshed even when nothing was bought or the
		// index matched no branch.
		currentCashText.text=PlayerPrefs.GetInt("currentCash").ToString();
	}

	public void boostSelectionScreen(GameObject img)
	{
		// Activates whatever object the UI event passes in; nothing in this class hides it again.
		img.SetActive(true);

	}

	
	public void backNotEnoughCash()
	{
		// Closes the not-enough-cash dialogue from buyButton and brings the car carousel back.
		allCars.SetActive(true);
		notEnoughCashDialogue.SetActive(false);
	}


	public void TestingAds()
	{
	}
}
