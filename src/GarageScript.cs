/*
 * Runs the garage screen, where the player browses three vehicles, sees each one's name, price,
 * saved cash and animated stat bars, buys one with cash and selects an owned one for play. The
 * static vehicleCounter is the shared state: the cycle buttons move it with wraparound, every
 * display update reads it, and the level scene uses it to spawn the car. Ownership is saved per
 * vehicle under "Vehicle " plus the index, and cash under "Cash". After each change of vehicle,
 * Update grows the stat bars to their targets over half a second.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GarageScript : MonoBehaviour 
{
    
	public GameObject[] vehicles;
	/// <summary>
	/// Index of the shown vehicle, from 0 to 2. It is static so the level scene can still read it
	/// after the scene load.
	/// </summary>
	public static int vehicleCounter;
    public static int CarIndex;
	/// <summary>
	/// Prices are kept as strings and parsed as int when buying, so each entry must be a plain
	/// integer.
	/// </summary>
	public string[] vehiclePrices;
	public string[] vehicleNames;
	public GameObject displayMessageText;
	public GameObject buyButton;
	public GameObject OkButton;
    public Image Damageimage;
    public Image Aimimage;
    public Image Distanceimage;
	public Text vehiclePricePlaceHolder;
	public Text cashPlaceHolder;
	public Text vehicleNameText;
	public string lessCashMessage;
	public string selectVehicleMessage;
    public bool isgirl;

    [Header("Sound Clips")]
    public AudioClip bgMusic;
    public AudioClip ButtonPress;
    public AudioSource musicSource;
    public AudioSource buttonsource;




    /// <summary>
    /// Seconds since the last change of vehicle. The stat bars reach their full target when it hits
    /// 0.5.
    /// </summary>
    public float bartimer;
    public bool timer;
    public bool istimer1;
    public bool istimer2;
    public bool istimer3;
	// Use this for initialization
	void Start () 
	{
		// Entering the garage shows vehicle 0 together with its name, price and stats.
		updateCarStats(0);
		updateVehicleName(0);
		updateCashOptions(0);
		updateCarStats(0);
		vehicleCounter = 0;
		
        vehicles[0].SetActive(true);
        vehicles[1].SetActive(false);
        vehicles[2].SetActive(false);


       

		
		if(!PlayerPrefs.HasKey("FirstTime2"))
		{
			PlayerPrefs.SetInt("FirstTime2", 1);
		}

        if (PlayerPrefs.GetInt("Music") == 1)
        {
            musicSource.enabled = false;
        }

        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            buttonsource.enabled = false;
        }

    }
    void Update()
    {
        // timer starts false, so the first frame only switches it on. bartimer then grows until it
        // reaches 0.5, and cycling resets it to 0 to replay the animation.
        if (timer)
        {
            bartimer+=Time.deltaTime;
        }
        if(bartimer>=0.5f)
        {
            timer = false;
        }
        else
        {
            timer = true;
        }



        // Ok shows exactly when Buy is hidden, that is when the shown vehicle is owned.
        if (buyButton.activeSelf)
        {
            OkButton.SetActive(false);
        }
        else
        {
            OkButton.SetActive(true);
        }


        // updateCarStats sets only one of these flags, so the shown vehicle's bars are recomputed
        // every frame as bartimer grows.
        if(istimer1)
        {
            updateCarStats(0);
        }
        if (istimer2)
        {
            updateCarStats(1);
        }
        if (istimer3)
        {
            updateCarStats(2);
        }
    }
	//MAIN MENU BUTTON
	public void Menu()
	{
    AllAds.Instance.ShowInterstitialAd();
    MenuManager.ismainmenu = true;
		MenuManager.islevelSelection = false; 

        buttonsource.PlayOneShot(ButtonPress, 0.5F);


        Application.LoadLevel(0);
		// Reset so that the next garage visit and the next car spawn start from vehicle 0.
		vehicleCounter = 0;
	}

	public void Ok()
	{
	}

	//CAR SELECTION OPTIONS	
	public void carSelectionOptions(int option)
	{

        
        switch (option)
        {
				case 0:
					//Back Button - Level Selection
					break;
				case 1:
					//Select Button - Level Selection
					if (PlayerPrefs.GetInt("Vehicle " + vehicleCounter.ToString()) == 1)
						{
							// Only an owned vehicle can be selected. Its index is saved, and the
							// menu scene then opens on level selection.
							PlayerPrefs.SetInt("SelectedVehicle", vehicleCounter);
							Application.LoadLevel(0);
							MenuManager.islevelSelection = true; 
						}
						else
						{
							displayMessageText.SetActive(true);
							displayMessageText.GetComponentInChildren<Text>().text = selectVehicleMessage;
						}
						break;
				case 2:
                        //Cycle Left
                    buttonsource.PlayOneShot(ButtonPress, 0.5F);
                    disappearMessage();
                    bartimer = 0;

						int hiddenOnCycleLeft;
						// Wraps around: going left from 0 goes to 2, going right from 2 goes to 0.
						if(vehicleCounter == 0)
						{
							vehicleCounter = 2;
							hiddenOnCycleLeft = 0;
						}
						else
						{
							vehicleCounter--;
							hiddenOnCycleLeft = vehicleCounter + 1;
						}

                    // hiddenOnCycleLeft is the vehicle shown before the move. For example, moving
                    // left from 1 lands on 0 and hides vehicle 1.
                    vehicles[hiddenOnCycleLeft].SetActive(false);
						vehicles[vehicleCounter].SetActive(true);
						updateVehicleName(vehicleCounter);
						updateCashOptions(vehicleCounter);
						updateCarStats(vehicleCounter);

						break;
				case 3:
				//Cycle Right

                buttonsource.PlayOneShot(ButtonPress, 0.5F);
                
                disappearMessage();
                bartimer = 0;

                int hiddenOnCycleRight;
				// From 2 the index wraps to 0 and vehicle 2 is hidden; otherwise the previous
				// index is hidden.
				if(vehicleCounter == 2)
				{
					vehicleCounter = 0;
					hiddenOnCycleRight = 2;
				}
				else
				{
					vehicleCounter++;
					hiddenOnCycleRight = vehicleCounter - 1;
				}

			
						vehicles[hiddenOnCycleRight].SetActive(false);
						vehicles[vehicleCounter].SetActive(true);
						updateVehicleName(vehicleCounter);
						updateCashOptions(vehicleCounter);
						updateCarStats(vehicleCounter);


                    break;

            case 4:
                buttonsource.PlayOneShot(ButtonPress, 0.5F);
                break;



            default:
                    Debug.Log("Invalid argument in Play Screen Dialogue");
                    break; 
        }   

	}

	//UPDATE VEHICLE NAMES
	void updateVehicleName(int veh)
	{
		vehicleNameText.text = vehicleNames[veh];

	}

	//UPDATE BUY/CASH OPTIONS
	void updateCashOptions(int veh)
	{
		vehiclePricePlaceHolder.text = vehiclePrices[veh];
		cashPlaceHolder.text = PlayerPrefs.GetInt("Cash").ToString();
		
		// A stored 0 or a missing key both count as not owned and show the Buy button.
		if(PlayerPrefs.GetInt("Vehicle " + veh.ToString()) == 0)
		{
			buyButton.SetActive(true);
			
		}
		else
		{
			buyButton.SetActive(false);
		}
	}

	//UPDATE CAR STATS
	void updateCarStats(int veh)
	{

        // Each vehicle has fixed target fills for three bars, scaled by bartimer / 0.5. For
        // example, vehicle 1 at bartimer 0.25 gives a damage fill of 0.65 * 0.25 / 0.5 = 0.325,
        // reaching 0.65 at half a second.
        if (veh==0)
        {
            istimer1 = true;
            istimer2 = false;
            istimer3 = false;
        }
        if (veh == 1)
        {
            istimer1 = false;
            istimer2 = true;
            istimer3 = false;

        }
        if (veh == 2)
        {
            istimer1 = false;
            istimer2 = false;
            istimer3 = true;

        }
        if (veh==0)
        {
            Damageimage.fillAmount = 0.5f* bartimer / 0.5f;
            Aimimage.fillAmount = 0.6f* bartimer / 0.5f;
            Distanceimage.fillAmount = 0.4f* bartimer / 0.5f;
        }
        if (veh == 1)
        {
            Damageimage.fillAmount = 0.65f * bartimer / 0.5f;
            Aimimage.fillAmount = 0.55f * bartimer / 0.5f;
            Distanceimage.fillAmount = 0.7f * bartimer / 0.5f;
        }
        if (veh == 2)
        {
            Damageimage.fillAmount = 0.75f * bartimer / 0.5f;
            Aimimage.fillAmount = 0.8f * bartimer / 0.5f;
            Distanceimage.fillAmount = 0.75f * bartimer / 0.5f;
        }

    }

	//VEHICLE PURCHASE
	public void buyVehicle()
	{

        buttonsource.PlayOneShot(ButtonPress, 0.5F);


        // With 500 cash and a price of 300, ownership is saved, 200 cash is left and the panel
        // refreshes so Buy hides. With too little cash, the message shows and is hidden after 7
        // seconds.
        if (PlayerPrefs.GetInt ("Cash") >= int.Parse (vehiclePrices [vehicleCounter])) {
			PlayerPrefs.SetInt ("Vehicle " + vehicleCounter.ToString (), 1);
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") - int.Parse (vehiclePrices [vehicleCounter]));
			updateCashOptions (vehicleCounter);
		} else {
			displayMessageText.SetActive (true);
			displayMessageText.GetComponentInChildren<Text> ().text = lessCashMessage;
			Invoke ("disappearMessage", 7f);
		}

	}

	public void disappearMessage()
	{
		displayMessageText.SetActive(false);
	}
}
