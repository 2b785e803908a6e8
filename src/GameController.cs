/// <summary>
/// Game controller manages all the control and activations of components including Game, Menu and Results Dialodges
/// This script manages every element in the Game scene, from the start till the level is cleared or either till the game is over.
/// </summary>
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives one level scene: it spawns the chosen car, runs an intro panel, lets the player pick a
/// steering mode, counts the level time once a second, and shows the pause, game over and level
/// cleared panels. Other scripts end a level by setting the static islevelCleared or isGameOver
/// flags, for example the trigger in GameOverScript, and UpdateTime polls those flags.
/// </summary>
public class GameController : MonoBehaviour
{

    //VARIABLES
    public float presentLevelTimer;
    int mins;
    int secs;
    string levelTime;
    public Text gameTime;
    public GameObject Arrows;

    public GameObject Parking_plane;
  
    /// <summary>
    /// Static, so it survives scene reloads and keeps counting cleared levels for the whole run.
    /// Its parity decides when the rate panel may appear.
    /// </summary>
    public static int levelCount;

    [Header("Canvas Elements")]

    public GameObject[] controls;

    public GameObject[] objectiveElements;
    public GameObject controlDialogue;

    public GameObject Game_Play;
    public GameObject Game_overDialodge;
    public GameObject Level_ClearedDialodge;
    public GameObject PausePanel;
    public GameObject CutScenePanel;

    public GameObject loadingBG;

    public GameObject Rateus_Panel;
    public bool isgaming;

    public Text levelClearTime;

    /// <summary>
    /// Static flags set from other scripts and reset in Start. UpdateTime checks them every second.
    /// </summary>
    public static bool islevelCleared;
    public static bool isGameOver;
    public GameObject parkingimage;

    public GameObject[] stars;


    [Header("Level Elements")]

    public GameObject[] Cars;
    public GameObject car;
    public Transform IntsPoint;

    /// <summary>
    /// Steering mode chosen in the control dialog, normally 0, 1 or 2. switchToPlayMode reads it to
    /// set the RCC steering options.
    /// </summary>
    int typeOfControl;

    [Header("Sound/Music")]
    public AudioSource bgMusic;
    public AudioSource buttonsource;
    public AudioClip winningSound;
    public AudioClip instructions;
    public AudioClip tempClip;
    public AudioClip FailedClip;
    public AudioClip ButtonPress;
    public AudioClip StarSound;

    public bool IsGameOverSound = false;


    /// <summary>
    /// Keeps the rewards, win sound and unlocks in LevelClear to a single run, because UpdateTime
    /// keeps scheduling LevelClear every second while islevelCleared is true.
    /// </summary>
    public bool iscallonce;
    /// <summary>
    /// Stays true until Skip runs, so the intro ends only once, whether the player skips it or the
    /// 12 second Invoke does.
    /// </summary>
    public bool isocntrolshow;
    [Header("Time For Stars")]
    public int Three_Stars;
    public int TwoStars;
    
    void Awake()
    {
        // Time.timeScale persists across scene loads, so a scale left near zero by a pause or game
        // over is undone here.
        Time.timeScale = 1;
        
    
        // vehicleCounter is the index chosen in the garage. Values 0 to 2 spawn that prefab at
        // IntsPoint; any other value spawns nothing and car keeps its previous value.
        if (GarageScript.vehicleCounter == 0)
        {
            car = Instantiate(Cars[0], IntsPoint.position, IntsPoint.rotation) as GameObject;
        }

        if (GarageScript.vehicleCounter == 1)
        {
            car = Instantiate(Cars[1], IntsPoint.position, IntsPoint.rotation) as GameObject;
        }

        if (GarageScript.vehicleCounter == 2)
        {
            car = Instantiate(Cars[2], IntsPoint.position, IntsPoint.rotation) as GameObject;
        }

    }


    // Use this for initialization
    void Start()
    {
        Debug.Log("LEvelNum="+ levelCount);
        Rateus_Panel.SetActive(false);
        isocntrolshow = true;
        // Calls UpdateTime once per second from the start, but the counter only advances once
        // isgaming is set. It runs on scaled time, so a near zero time scale stalls it.
        InvokeRepeating("UpdateTime", 0, 1);

        islevelCleared = false;
        isGameOver = false;

        Game_overDialodge.SetActive(false);
        PausePanel.SetActive(false);
        Level_ClearedDialodge.SetActive(false);
        loadingBG.SetActive(false);

        Game_Play.SetActive(false);
        Arrows.SetActive(true);

        CutScenePanel.SetActive(true);

        // Copies the saved cash into Score at level start.
        PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Cash"));

        // A stored 1 means music is off, so the whole listener is muted and the background music
        // is disabled.
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            AudioListener.volume = 0;
            bgMusic.enabled = false;
        }
        else
        {
            bgMusic.enabled = true;
        }

        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            buttonsource.enabled = false;
        }
        else
        {
            buttonsource.enabled = true;
        }


        iscallonce = true;
        IsGameOverSound = true;

        // The intro ends on its own after 12 seconds if it is not skipped first.
        Invoke("Skip",12f);
    }

    void UpdateTime()
    {

        // update timer for game play


        if (isgaming)
        {
            // The label is written before the increment, so it shows the previous second's value.
            gameTime.text = levelTime;
            presentLevelTimer++;
            if (presentLevelTimer <= 0)
            {
            }

        }

        // While a flag stays set, LevelClear or GameOver is scheduled again every second.
        // iscallonce and IsGameOverSound stop their one-time parts from repeating.
        if (islevelCleared)
        {
            Invoke("LevelClear", 1);
   
        }

        if (isGameOver)
        {
            Invoke("GameOver", 1);

        }

     }

    void Update()
    {
        // Formats the counter as minutes and seconds each frame. For example, 125 gives 2 and 5,
        // shown as 02:05.
        mins = (int)(presentLevelTimer / 60f);
        secs = (int)(presentLevelTimer % 60f);
        levelTime = string.Format("{0:00}:{1:00}", mins, secs);
    }

    //SELECT BUTTON CONTROLS
    public void selectControls(int controlsType)
    {
        // Called from the control dialog with the chosen mode. Switching to play mode then sets
        // isgaming, which starts the level timer.
        Game_Play.SetActive(true);
        typeOfControl = controlsType;

        switchToPlayMode();
	}

    public void Garage()
    {

        buttonsource.PlayOneShot(ButtonPress, 0.5F);
        // The scale is reset before loading scene index 1 because it would otherwise carry over.
        Time.timeScale = 1;

        Application.LoadLevel(1);
    }

    public void Skip()
    {
        if (isocntrolshow)
        {
            buttonsource.PlayOneShot(ButtonPress, 0.5F);

            parkingimage.SetActive(false);
            isocntrolshow = false;
            controlSelectionFunction();


            // Music starts here only when the saved setting is 0, meaning music is on.
            if (PlayerPrefs.GetInt("Music") == 0)
            {

                tempClip = bgMusic.clip;
                bgMusic.Play();
                bgMusic.loop = true;
                bgMusic.enabled = true;
            }
        }
    }

    public void RateUs()
    {
       
        Level_ClearedDialodge.SetActive(true);
        Rateus_Panel.SetActive(false);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.quaderio.offroad.hillclimb.taxigame.freefull.google.common&hl=en");
        // Stores isttime so the rate panel is never offered again. Both RateUs and NOtNow then
        // fall through to the level cleared panel.
        PlayerPrefs.SetInt("isttime",1);
    }

    public void NOtNow()
    {
        Rateus_Panel.SetActive(false);
        Level_ClearedDialodge.SetActive(true);
        
    }

	void switchToPlayMode()
	{
        buttonsource.PlayOneShot(ButtonPress, 0.5F);
        controlDialogue.SetActive(false);
        isgaming = true;
		
		foreach(GameObject target in controls)
            {
                target.SetActive(true);
            }

		// Case 0 and any unknown value turn off both the accelerometer and the steering wheel. 1
		// enables the steering wheel and 2 the accelerometer.
		switch(typeOfControl)
		{
		case 0:
				RCC_Settings.Instance.useAccelerometerForSteering = false;
				RCC_Settings.Instance.useSteeringWheelForSteering = false;
				break;

			case 1:
			
				RCC_Settings.Instance.useAccelerometerForSteering = false;
				RCC_Settings.Instance.useSteeringWheelForSteering = true;
				break;

				case 2:
				RCC_Settings.Instance.useAccelerometerForSteering = true;
				RCC_Settings.Instance.useSteeringWheelForSteering = false;
				break;

				default:
				RCC_Settings.Instance.useAccelerometerForSteering = false;
				RCC_Settings.Instance.useSteeringWheelForSteering = false;
				break;
		}
	}

	public void controlSelectionFunction()
	{
        foreach (GameObject target in objectiveElements)
        {

            // The objective elements are destroyed rather than hidden, so this can only show them
            // once per scene load.
            Destroy(target);
            
        }
        CutScenePanel.SetActive(false);
        controlDialogue.SetActive(true);
    }

    //PAUSE GAME
    public void Pause()
    {

        AllAds.Instance.HZVidoAdsShow();
        AudioListener.volume = 0;
        bgMusic.enabled = false;
        buttonsource.PlayOneShot(ButtonPress, 0.5F);

        Game_Play.SetActive(false);
        PausePanel.SetActive(true);
        // A near zero scale rather than zero. Scaled Invokes such as the timer practically stop
        // until Resume sets the scale back to 1.
        Time.timeScale = 0.0001f;
    }

    //RESUME GAME
    public void Resume()
    {
        // Audio comes back only if music is on in the saved settings, while Pause muted it
        // unconditionally.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            AudioListener.volume = 1;
            bgMusic.enabled = true;
        }
        buttonsource.PlayOneShot(ButtonPress, 0.5F);
        
        Game_Play.SetActive(true);
        PausePanel.SetActive(false);
        Time.timeScale = 1;
    }

    //RESTART CURRENT LEVEL
    public void restart()
    {

        AllAds.Instance.Level_Complete();
        buttonsource.PlayOneShot(ButtonPress, 0.5F);

        if (PlayerPrefs.GetInt("Music") == 0)
        {
            AudioListener.volume = 1;
            bgMusic.enabled = true;
        }
        // Movement.ismoving2 is static, so it is cleared before the reload or it would carry into
        // the next scene.
        Movement.ismoving2 = false;
        Time.timeScale = 1;
        // Reloads the current scene index, so the level restarts from Awake.
        Application.LoadLevelAsync(Application.loadedLevel);
    }

    //GO TO LEVEL SELECTION SCREEN
    public void next()
    {
        AllAds.Instance.Level_Fail();
        if (PlayerPrefs.GetInt("Music") == 0)
        {

            bgMusic.enabled = true;
            AudioListener.volume = 1;
        }

        Movement.ismoving2 = false;
        // Makes the menu scene open on level selection.
        MenuManager.islevelSelection = true;
        Application.LoadLevelAsync(0);
        loadingBG.SetActive(true);
    }

    //DISPLAYING GAME OVER DIALOGUE
    public void GameOver()
    {
       
        Game_Play.SetActive(false);
        Game_overDialodge.SetActive(true);
        Arrows.SetActive(false);
        Time.timeScale = 0.000001f;

        // IsGameOverSound limits the failed clip to one play, because GameOver runs every second
        // while isGameOver stays true.
        if (IsGameOverSound && PlayerPrefs.GetInt("Music")== 0)
        {
            bgMusic.clip = FailedClip;
            bgMusic.loop = false;
            bgMusic.Play();
            IsGameOverSound = false;
        }
    }

    public void Star2()
    {
        stars[1].SetActive(true);
        buttonsource.PlayOneShot(StarSound, 0.5F);
    }
    public void Star3()
    {
        stars[2].SetActive(true);
        buttonsource.PlayOneShot(StarSound, 0.5F);
    }
    public void Star1()
    {
        stars[0].SetActive(true);
        buttonsource.PlayOneShot(StarSound, 0.5F);
    }
    //DISPLAYING LEVEL CLEAR DIALODGE
    public void LevelClear()
    {
        // Runs every second once the clear flag is set. Only the iscallonce block counts the
        // clear, pays cash and unlocks levels; the rest reapplies the same UI each time.
        levelClearTime.text = levelTime;
        Arrows.SetActive(false);
        Parking_plane.SetActive(false);
        if (iscallonce)
        {
            levelCount++;
            // levelCount is incremented first. So on the 2nd, 4th and later even clears of a run,
            // the rate panel shows until isttime exists, and the cleared panel shows after that.
            // Odd counts get the cleared panel further down.
            if(levelCount %2==0)
            {
                  if (!PlayerPrefs.HasKey("isttime"))
                    {
                      Rateus_Panel.SetActive(true);
                    }
                
                    if (PlayerPrefs.HasKey("isttime"))
                    {
                       Level_ClearedDialodge.SetActive(true);
                    }
                
            }
            if (PlayerPrefs.GetInt("Music") == 0)
            {
                bgMusic.clip = winningSound;
                bgMusic.loop = false;
                bgMusic.Play();
            }
            iscallonce = false;

            // With Three_Stars at 60 and TwoStars at 90, a clear at 75 seconds fails the first
            // test and passes the second, adding 2 cash and revealing two stars one after another
            // with a sound.
            if (presentLevelTimer <= Three_Stars)
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 3);
                stars[0].SetActive(true);
                Invoke("Star1",1f);
                Invoke("Star2", 1.6f);
                Invoke("Star3", 2.2f);
            }
            else if (presentLevelTimer <= TwoStars)
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 2);
                stars[0].SetActive(true);
                Invoke("Star1", 1f);
                Invoke("Star2", 1.6f);
            }
            else
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 1);
                Invoke("Star1", 1f);
               
            }

            // Unlocking runs only on the first pass through this block.
            CheckingLockLogic();

        }

        isgaming = false;

        

        // Restores normal time even if a pause or game over left it near zero.
        Time.timeScale = 1;

        parkingimage.SetActive(false);

        if (levelCount %2==1)
            {
                Level_ClearedDialodge.SetActive(true);
            }
        Game_Play.SetActive(false);
    }
    //LOAD MAIN MENU SCREEN
    public void Menu()
    {
        if (PlayerPrefs.GetInt("Music") == 0)
        {

            bgMusic.enabled = true;
            AudioListener.volume = 1;
        }
       
        AllAds.Instance.Level_Complete();
        MenuManager.ismainmenu = true;
        MenuManager.islevelSelection = false;
        Movement.ismoving2 = false;
        Application.LoadLevel(0);
        Time.timeScale = 1;
    }


    /// <summary>
    /// Maps each level scene name to a LockLevel value, written only on the first clear of that
    /// scene and marked by its own key. The mapping is not in name order: Level1, 3, 5 and 7 give 1
    /// to 4, Level2, 4 and 6 give 5 to 7, and Level8 to Level13 give 8 to 13. LockLevel always
    /// holds the value from the latest first clear, so a first clear of Level1 after Level3 writes
    /// it back to 1.
    /// </summary>
    public void CheckingLockLogic()
    {
        if (Application.loadedLevelName == "Level1" && !PlayerPrefs.HasKey("oneFirstTime"))
        {
            PlayerPrefs.SetInt("oneFirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 1); 
        }

        if (Application.loadedLevelName == "Level3" && !PlayerPrefs.HasKey("twoFirstTime"))
        {
            PlayerPrefs.SetInt("twoFirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 2);
        }


        if (Application.loadedLevelName == "Level5" && !PlayerPrefs.HasKey("3FirstTime"))
        {
            PlayerPrefs.SetInt("3FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 3);
        }

        if (Application.loadedLevelName == "Level7" && !PlayerPrefs.HasKey("4FirstTime"))
        {
            PlayerPrefs.SetInt("4FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 4);
        }



        if (Application.loadedLevelName == "Level2" && !PlayerPrefs.HasKey("5FirstTime"))
        {
            PlayerPrefs.SetInt("5FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 5);
        }



        if (Application.loadedLevelName == "Level4" && !PlayerPrefs.HasKey("6FirstTime"))
        {
            PlayerPrefs.SetInt("6FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 6);
        }



        if (Application.loadedLevelName == "Level6" && !PlayerPrefs.HasKey("7FirstTime"))
        {
            PlayerPrefs.SetInt("7FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 7);
        }



        if (Application.loadedLevelName == "Level8" && !PlayerPrefs.HasKey("8FirstTime"))
        {
            PlayerPrefs.SetInt("8FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 8);
        }


        if (Application.loadedLevelName == "Level9" && !PlayerPrefs.HasKey("9FirstTime"))
        {
            PlayerPrefs.SetInt("9FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 9);
        }


        if (Application.loadedLevelName == "Level10" && !PlayerPrefs.HasKey("10FirstTime"))
        {
            PlayerPrefs.SetInt("10FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 10);
        }

        if (Application.loadedLevelName == "Level11" && !PlayerPrefs.HasKey("11FirstTime"))
        {
            PlayerPrefs.SetInt("11FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 11);
        }


        if (Application.loadedLevelName == "Level12" && !PlayerPrefs.HasKey("12FirstTime"))
        {
            PlayerPrefs.SetInt("12FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 12);
        }


        if (Application.loadedLevelName == "Level13" && !PlayerPrefs.HasKey("13FirstTime"))
        {
            PlayerPrefs.SetInt("13FirstTime", 1);
            PlayerPrefs.SetInt("LockLevel", 13);
        }


    }
}
