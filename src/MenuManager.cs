/*
 * Runs the main menu scene. Start reads saved progress and settings from PlayerPrefs, hides the
 * lock overlays of reached levels and restores the music and sound toggles. It then picks the
 * starting panel from the static flags ismainmenu and islevelSelection. Button handlers switch
 * panels by setting GameObjects active or inactive, and most of them first play ButtonPress
 * through buttonsource. A level button stores LevelNum and fills the description panel, and Go
 * reads LevelNum to load the matching scene, so a level button must be pressed before Go.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MenuManager : MonoBehaviour
{
	
	/// <summary>
	/// These are the stored setting values. PlayerPrefs.GetInt returns 0 for a missing key, so a
	/// Music or Sound key that was never set reads as ON.
	/// </summary>
	private const int ON = 0;
	private const int OFF = 1;
	
	/// <summary>
	/// Panel roots that the button handlers switch on and off. Start hides loadingScreen, and Go
	/// shows it once a level scene starts loading.
	/// </summary>
	public GameObject Mainmenu,settingPanel,LevelSelection,Loading,QuitDialodge,loadingScreen,discriptionPanel;

	[Header("LevelS")]
	public GameObject[] Levels;
	/// <summary>
	/// Level1 to Level12 set LevelNum to a value from 1 to 12, and Go reads it. It stays 0 until a
	/// level button is pressed, and Go loads no scene for 0.
	/// </summary>
	public int LevelNum, SelectedLevel;

	/// <summary>
	/// For a saved LockLevel n, Start hides lockLevel2 through lockLevel(n+1), up to lockLevel12.
	/// For example, LockLevel 3 hides lockLevel2, lockLevel3 and lockLevel4. Level 1 has no
	/// overlay.
	/// </summary>
	public GameObject lockLevel2,lockLevel3,lockLevel4,lockLevel5,lockLevel6,lockLevel7,lockLevel8,lockLevel9,lockLevel10,lockLevel11,lockLevel12;

	public Text cashPlaceHolder;

	/// <summary>
	/// These hold copies of the saved Music and Sound values. Start and the two switch methods set
	/// them.
	/// </summary>
	private int soundStatus, musicStatus;

     [Header("Sound Clips")]
	//Sound and music clips
	public AudioClip bgMusic,ButtonPress;
	/// <summary>
	/// Muting works by disabling the source: musicSource for music, buttonsource for button clicks.
	/// </summary>
	public AudioSource musicSource,buttonsource;
	[Header("Settings Panel")]
	//Setting panel
	public GameObject[] soundOnOff;
	public GameObject[] musicOnOff;
	/// <summary>
	/// These flags are static, so a value set before this scene loads is still there when Start
	/// runs. If both are false, Start leaves the panels as they are laid out in the scene, apart
	/// from loadingScreen.
	/// </summary>
	public static bool ismainmenu,islevelSelection;
	 [Header("Discription Panel")]
	public Text ThreeStartxt,TwoStartxt,DisCriptionTxt,TotalStarstxt;
	/// <summary>
	/// Each entry is a target time shown on the description panel. The index is the level number
	/// minus one, so both arrays need at least 12 entries for Level12 to work.
	/// </summary>
	public string[] TwoStarsTime,threeStartime;

	/// <summary>
	/// Start moves this to a fixed anchored x for each saved LockLevel value. The y value is always
	/// 0.
	/// </summary>
	public RectTransform mytransform;
	public GameObject Environment;
	

	void Start ()
	{
		loadingScreen.SetActive(false);
		// Every block compares the same saved count, so at most one of them matches. A missing
		// LockLevel key reads as 0, and then no overlay is hidden and mytransform keeps its scene
		// position.
		if(PlayerPrefs.GetInt("LockLevel") == 1)
		{
			lockLevel2.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-214,0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 2)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-397,0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 3)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-702,0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 4)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-1004,0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 5)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-1293,0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 6)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			lockLevel7.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-1602, 0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 7)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			lockLevel7.SetActive(false);
			lockLevel8.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-1902, 0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 8)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			lockLevel7.SetActive(false);
			lockLevel8.SetActive(false);
			lockLevel9.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-2199, 0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 9)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			lockLevel7.SetActive(false);
			lockLevel8.SetActive(false);
			lockLevel9.SetActive(false);
			lockLevel10.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-2503, 0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 10)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			lockLevel7.SetActive(false);
			lockLevel8.SetActive(false);
			lockLevel9.SetActive(false);
			lockLevel10.SetActive(false);
			lockLevel11.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-2803, 0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 11)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			lockLevel7.SetActive(false);
			lockLevel8.SetActive(false);
			lockLevel9.SetActive(false);
			lockLevel10.SetActive(false);
			lockLevel11.SetActive(false);
			lockLevel12.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-3100, 0);
		}

		if(PlayerPrefs.GetInt("LockLevel") == 12)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			lockLevel7.SetActive(false);
			lockLevel8.SetActive(false);
			lockLevel9.SetActive(false);
			lockLevel10.SetActive(false);
			lockLevel11.SetActive(false);
			lockLevel12.SetActive(false);
			mytransform.anchoredPosition = new Vector2(-3391, 0);
		}

		// Value 13 hides the same overlays as 12, because the last one is lockLevel12. The only
		// difference is a further anchored position.
		if(PlayerPrefs.GetInt("LockLevel") == 13)
		{
			lockLevel2.SetActive(false);
			lockLevel3.SetActive(false);
			lockLevel4.SetActive(false);
			lockLevel5.SetActive(false);
			lockLevel6.SetActive(false);
			lockLevel7.SetActive(false);
			lockLevel8.SetActive(false);
			lockLevel9.SetActive(false);
			lockLevel10.SetActive(false);
			lockLevel11.SetActive(false);
			lockLevel12.SetActive(false);
			
			mytransform.anchoredPosition = new Vector2(-3780, 0);
		}


		// First launch is detected by the missing FirstTime key. Both settings are then written as
		// ON, so later runs find explicit values.
		if (!PlayerPrefs.HasKey ("FirstTime")) {

			PlayerPrefs.SetInt ("FirstTime", 1);
			PlayerPrefs.SetInt ("Sound", ON);
			PlayerPrefs.SetInt ("Music", ON);
			soundStatus = ON;
			musicStatus = ON;

		} else {

			// Only the OFF case changes anything here. When a setting is ON, the source and its
			// indicators keep the state they have in the scene.
			if(PlayerPrefs.GetInt ("Music")==OFF){

				musicSource.enabled = false;

				musicStatus = OFF;

				musicOnOff [1].SetActive (true);

				musicOnOff [0].SetActive (false);
			}

			if(PlayerPrefs.GetInt("Sound") == OFF)
			{

				buttonsource.enabled = false;
				soundOnOff[1].SetActive(true);
				soundOnOff[0].SetActive(false);
					
				soundStatus = OFF;
			}
		}


		 // Both flags can be true at once. Play then runs afterwards, so level selection ends up
		 // shown.
		 if(ismainmenu)
		{
			Mainmenu.SetActive(true);
			LevelSelection.SetActive(false);
			Environment.SetActive(true);
		}

		if(islevelSelection)
		{
			Play();
		}


		// The null check lets the menu run when no GoogleAnalytics instance exists.
		if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("MainMenuLive");
			}

	}

	 
	void Update()
	{
		// GetKey is true on every frame the key is held. Because Mainmenu is hidden here, the
		// condition fails on later frames, so the dialog opens once per press.
		if(Input.GetKey("escape") && Mainmenu.activeSelf)
		{
			QuitDialodge.SetActive(true);
			Mainmenu.SetActive(false);
		}
	}


	/// <summary>
	/// The toggle is decided by the saved Music value, not by musicStatus, so PlayerPrefs is the
	/// value that counts.
	/// </summary>
	public void switchMusicStatus(){
			
		// Stop cuts off whatever clip is playing on buttonsource before the click is played.
		buttonsource.Stop();
		buttonsource.PlayOneShot(ButtonPress, 0.5F);

		if (PlayerPrefs.GetInt ("Music") == ON) {
				
			PlayerPrefs.SetInt ("Music", OFF);

			musicStatus = OFF;

			musicSource.enabled = false;

			musicOnOff [1].SetActive (true);

			musicOnOff [0].SetActive (false);

				
		} else {

			PlayerPrefs.SetInt ("Music", ON);

			musicStatus = ON;

			musicSource.enabled = true;

			// Turning music on also resets AudioListener.volume to full, and that setting affects
			// every source.
			AudioListener.volume = 1f;

			musicOnOff [1].SetActive (false);

			musicOnOff [0].SetActive (true);


			// Play starts buttonsource's own assigned clip, in addition to the one-shot click
			// above.
			buttonsource.Play();
		}
	}


	public void switchSoundStatus()
	{
		buttonsource.PlayOneShot(ButtonPress, 0.5F);

		if(PlayerPrefs.GetInt("Sound") == ON)
		{

			PlayerPrefs.SetInt("Sound", OFF);
			buttonsource.enabled = false;
			soundStatus = OFF;
			soundOnOff[1].SetActive(true);

			soundOnOff[0].SetActive(false);
		}

		else
		{

			PlayerPrefs.SetInt("Sound", ON);
			buttonsource.enabled = true;
			soundStatus = ON;
			soundOnOff[1].SetActive(false);

			soundOnOff[0].SetActive(true);
		}
	}

	
	/// <summary>
	/// Start also calls this when islevelSelection is set. Environment stays hidden while the level
	/// list is up, and BackLevel or a level button shows it again.
	/// </summary>
	public void Play()
	{
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		Mainmenu.SetActive(false);
		LevelSelection.SetActive(true);

		Environment.SetActive(false);
	}
	
	public void Yes()
	{
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		Application.Quit();
	}

	/// <summary>
	/// Closing the quit dialog shows an interstitial through AllAds.Instance and then returns to
	/// the main menu.
	/// </summary>
	public void No()
	{
		AllAds.Instance.ShowInterstitialAd ();
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		QuitDialodge.SetActive(false);
		Mainmenu.SetActive(true);
	}

	/// <summary>
	/// Sets isttime to 1 in PlayerPrefs, then opens an external store page with
	/// Application.OpenURL.
	/// </summary>
	public void Rateus()
	{
		PlayerPrefs.SetInt("isttime", 1);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.quaderio.offroad.hillclimb.taxigame.freefull.google.common&hl=en");	
	}

	public void Game1()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.quaderio.offrod.mountain.truck.simulation");
	}

	public void Game2()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.quaderio.spider.city.strike.secret.defender");
	}

	public void Game3()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.quaderio.truckdriver.cargosim.offroadsimulator.hill3d");
	}

	/// <summary>
	/// Opens scene build index 1 directly, without the ad or the loading screen that Go uses.
	/// </summary>
	public void Garage()
	{
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		Application.LoadLevel(1);
	}

	public void Option()
	{
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		Mainmenu.SetActive(false);
		settingPanel.SetActive(true);
	}

	/// <summary>
	/// Reverses Play, and also shows an interstitial through AllAds.Instance.
	/// </summary>
	public void BackLevel()
	{
		AllAds.Instance.ShowInterstitialAd ();
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		LevelSelection.SetActive(false);
		Mainmenu.SetActive(true);
		Environment.SetActive(true);
	}

	public void BackSetting()
	{
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		Mainmenu.SetActive(true);
		settingPanel.SetActive(false);
	}

	/// <summary>
	/// Level1 to Level12 share one pattern. Each stores LevelNum, shows Environment and the
	/// description panel, and hides level selection. It then fills both star times from index
	/// LevelNum minus one and shows the saved Cash value. The statements come in a different order
	/// in each method, but they all run in the same frame, so the result is the same.
	/// </summary>
	public void Level1()
	{
		LevelNum = 1;
		Environment.SetActive(true);
		TwoStartxt.text =  TwoStarsTime[0];
		ThreeStartxt.text = threeStartime[0];
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		discriptionPanel.SetActive(true);
		LevelSelection.SetActive(false);
		
		// An unset Cash key reads as 0.
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
	}

	public void Level2()
	{
		LevelNum = 2;
		Environment.SetActive(true);
		TwoStartxt.text =  TwoStarsTime[1];
		ThreeStartxt.text = threeStartime[1];
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		discriptionPanel.SetActive(true);
		LevelSelection.SetActive(false);
	
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();

	}

	public void Level3()
	{
		LevelNum = 3;
		Environment.SetActive(true);
		discriptionPanel.SetActive(true);
		TwoStartxt.text =  TwoStarsTime[2];
		ThreeStartxt.text = threeStartime[2];
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		LevelSelection.SetActive(false);

			
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();

	}

	public void Level4()
	{
		LevelNum = 4;
		Environment.SetActive(true);
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		discriptionPanel.SetActive(true);
		TwoStartxt.text =  TwoStarsTime[3];
		ThreeStartxt.text = threeStartime[3];
		LevelSelection.SetActive(false);
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();

	}

	public void Level5()
	{
		LevelNum = 5;
		Environment.SetActive(true);
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		discriptionPanel.SetActive(true);
		TwoStartxt.text =  TwoStarsTime[4];
		ThreeStartxt.text = threeStartime[4];
			
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
		LevelSelection.SetActive(false);
	}

	public void Level6()
	{
		LevelNum = 6;
		Environment.SetActive(true);
		discriptionPanel.SetActive(true);
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		LevelSelection.SetActive(false);
		TwoStartxt.text =  TwoStarsTime[5];
		ThreeStartxt.text = threeStartime[5];
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
	}

	public void Level7()
	{
		LevelNum = 7;
		Environment.SetActive(true);
		discriptionPanel.SetActive(true);
		LevelSelection.SetActive(false);
		
		TwoStartxt.text =  TwoStarsTime[6];
		ThreeStartxt.text = threeStartime[6];
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
	}

	public void Level8()
	{
		LevelNum = 8;
		Environment.SetActive(true);
		discriptionPanel.SetActive(true);
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		LevelSelection.SetActive(false);
		TwoStartxt.text =  TwoStarsTime[7];
		ThreeStartxt.text = threeStartime[7];
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
	}

	public void Level9()
	{
		LevelNum = 9;
		Environment.SetActive(true);
		discriptionPanel.SetActive(true);

		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		LevelSelection.SetActive(false);
		TwoStartxt.text =  TwoStarsTime[8];
		ThreeStartxt.text = threeStartime[8];
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
	}

	public void Level10()
	{
		LevelNum = 10;
		Environment.SetActive(true);
		discriptionPanel.SetActive(true);

		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
		LevelSelection.SetActive(false);
		TwoStartxt.text =  TwoStarsTime[9];
		ThreeStartxt.text = threeStartime[9];
	}

	public void Level11()
	{
		LevelNum = 11;
		Environment.SetActive(true);
		discriptionPanel.SetActive(true);
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		LevelSelection.SetActive(false);
		TwoStartxt.text =  TwoStarsTime[10];
		ThreeStartxt.text = threeStartime[10];
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
	}

	public void Level12()
	{
		LevelNum = 12;
		Environment.SetActive(true);
		discriptionPanel.SetActive(true);
		
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		LevelSelection.SetActive(false);
		TwoStartxt.text =  TwoStarsTime[11];
		ThreeStartxt.text = threeStartime[11];
		TotalStarstxt.text = PlayerPrefs.GetInt("Cash").ToString();
	}

	/// <summary>
	/// Loads scene index LevelNum plus one asynchronously; for example, LevelNum 3 loads scene 4.
	/// It logs the level name and swaps the description panel for the loading screen. The ad and
	/// the click run first whatever LevelNum holds.
	/// </summary>
	public void Go()
	{
		AllAds.Instance.ShowInterstitialAd ();
		buttonsource.PlayOneShot(ButtonPress, 0.5F);
		if(LevelNum == 1)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level1");
			}
			// LoadLevelAsync returns at once. The loading screen shown next therefore stays up
			// until the new scene replaces this one.
			Application.LoadLevelAsync(2);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 2)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level2");
			}
			Application.LoadLevelAsync(3);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 3)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level3");
			}
			Application.LoadLevelAsync(4);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 4)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level4");
			}
			Application.LoadLevelAsync(5);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 5)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level5");
			}
			Application.LoadLevelAsync(6);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 6)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level6");
			}
			Application.LoadLevelAsync(7);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 7)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level7");
			}
			Application.LoadLevelAsync(8);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 8)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level8");
			}
			Application.LoadLevelAsync(9);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 9)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level9");
			}
			Application.LoadLevelAsync(10);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 10)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level10");
			}
			Application.LoadLevelAsync(11);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 11)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level11");
			}
			Application.LoadLevelAsync(12);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

		if(LevelNum == 12)
		{
			if(GoogleAnalytics.instance != null) 
			{
				GoogleAnalytics.instance.LogScreen("Level12");
			}
			Application.LoadLevelAsync(13);
			discriptionPanel.SetActive(false);
			loadingScreen.SetActive(true);
		}

	}


	/// <summary>
	/// Returns to the main menu, not to level selection. Environment stays active as the level
	/// button left it, and no click sound plays.
	/// </summary>
	public void BackDiscription()
	{
		Mainmenu.SetActive(true);
		discriptionPanel.SetActive(false);
	}
}
