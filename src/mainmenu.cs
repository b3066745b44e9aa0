/*
 * Runs a main menu, using two drawing layers. An OnGUI layer draws the title, the play, sound,
 * exit, more and share buttons, a splash and a load progress bar. UGUI panels screen1 to screen4
 * hold the day/night, mode and control choices. Play shows the splash for five seconds, then
 * texOFF opens screen1, and the Next handlers move on to screen2 and then to screen3 or screen4.
 * The last Next either starts an async load of "daymode" or "nightmode", or, in dual mode, sets a
 * gyroimage flag that makes OnGUI draw a full-screen image and invoke load1 or load2. The static
 * flags selection, modeselec, control1, control2, isPlay1 and isPlay2 record the current screen;
 * Escape handling and the back handlers reset them, while the choices persist in PlayerPrefs as
 * "True"/"False" strings that Start turns back into tick marks.
 */
using UnityEngine;
using System.Collections;
using System;

public class mainmenu : MonoBehaviour
{
	public Texture texTitle;
	public Texture DialogueQuit;
	public GUISkin skin;
	/// <summary>
	/// Toggled by Escape and set by the exit button. While true, OnGUI skips all menu and splash
	/// drawing and leaves only the UGUI quit panel.
	/// </summary>
	private bool isQuit;
	/// <summary>
	/// Start sets it to true, and the first load1 or load2 call clears it. OnGUI queues many load
	/// calls, and this flag lets only the first LoadLevel through.
	/// </summary>
	public static bool once = true;
	/// <summary>
	/// Each button has a small and a big rect. OnGUI uses the big one while the pointer is inside
	/// the small one, so the button grows on hover.
	/// </summary>
	private Rect smallPlayRect;
	private Rect bigPlayRect;
	private Rect smallMoreRect;
	private Rect bigMoreRect;
	private Rect smallShareRect;
	private Rect bigShareRect;
	private Rect smallbackRect;
	private Rect playRect;
	private Rect MoreRect;
	private Rect ShareRect;
	private Rect bigbackRect;
	private Rect smallyesRect;
	private Rect bigyesRect;
	private Rect smallnoRect;
	private Rect bignoRect;
	private Rect yesRect;
	private Rect noRect;
	public Texture blackimage;
	public bool isBgshow;
	public static bool showtex;
	/// <summary>
	/// Set by dayFtn and nightFtn. While either is true, the OnGUI main menu is hidden.
	/// </summary>
	public static bool isPlay1;
	public static bool isPlay2;
	/// <summary>
	/// Flips on a timer in Update. True draws the hover-aware playRect and false draws bigPlayRect,
	/// so the play button pulses.
	/// </summary>
	bool istry;
	bool iconistry;
	bool showTex;
	/// <summary>
	/// True while the day/night panel screen1 is the current screen. It is static, so its value
	/// carries over when this component starts again.
	/// </summary>
	public static bool selection;
	public bool single;
	public bool dualmode;
	public bool singlemode;
	/// <summary>
	/// control2 marks screen4 as current and control1 marks screen3; nextScreen2 sets exactly one
	/// of them.
	/// </summary>
	public static bool control2;
	public static bool control1;
	public bool game;
	public bool simulate;
	public bool mark2;
	public bool mark1;
	public bool dual;
	/// <summary>
	/// Once one is set, OnGUI draws screenBg on every pass and queues a delayed scene load. Only
	/// Start clears them here.
	/// </summary>
	public bool gyroimage1;
	public bool gyroimage2;
	public bool gyroimage12;
	public bool gyroimage22;
	/// <summary>
	/// True while the game/simulation panel screen2 is current.
	/// </summary>
	public static bool modeselec;
	public Texture screenBg;
	/// <summary>
	/// Counts down from 2 and drives the play-button pulse through reset1 and reset. icontimer
	/// drives iconistry the same way.
	/// </summary>
	private float myTimer;
	private float icontimer;
	public Texture selectionbg;
	public Texture ok1;
	private Rect BigVRDemo;
	private Rect SmallVrDemo;
	private Rect VRRect;
	private Rect BiggameDemo;
	private Rect SmallgameDemo;
	private Rect gameRect;
	private Rect BigDayMode;
	private Rect SmallDayMode;
	private Rect dayRect;
	private Rect BigNightMode;
	private Rect SmallNightMode;
	private Rect nightRect;
	//control mode
	public Texture Back;
	public Texture Next;
	public Texture LetsPlay;
	private Rect BigGameMode;
	private Rect SmallGameMode;
	private Rect mode1Rect;
	private Rect BigSimulationMode;
	private Rect SmallSimulationMode;
	private Rect mode2Rect;
	private Rect BigSingleview;
	private Rect SmallSingleview;
	private Rect singleRect;
	private Rect BigDoubleview;
	private Rect SmallDoubleview;
	private Rect doubleRect;

	//admob ad
	AdsManager manager;
	
	public Texture icon1;
	public Texture icon2;
	private Rect bigexit; 
	private Rect smallexit;
	private Rect exit;

	public GameObject ADbutton;

	//loading bar
	public Texture2D emptyProgressBar;
	public Texture2D fullProgressBar;

	/// <summary>
	/// Once non-null, OnGUI draws the loading text and a progress bar filled by async.progress.
	/// </summary>
	AsyncOperation async;
	/// <summary>
	/// Set when an async scene load starts. It blocks repeat taps in nextScreen3 and nextScreen4.
	/// </summary>
	private bool loadingbar;
	string levelname;
	public Texture2D loadingtext;
	public Texture2D splashTex;
	bool showSplash;
	/// <summary>
	/// Lets the full-screen quit ad show at most once per opening of the quit panel; noQuitFtn sets
	/// it again.
	/// </summary>
	bool quitAD;
	bool first;

	//UGUI variables
	public GameObject screen1;
	public GameObject screen2;
	public GameObject screen3;
	public GameObject screen4;
	public GameObject quitPanel;
	public GameObject adsRemove;

	/// <summary>
	/// Static and not stored in PlayerPrefs. With Scene1 set, it selects the third screen1 tick
	/// instead of the first.
	/// </summary>
	public static bool dayCityMode;
	//1
	public GameObject[] screen1Tick;
	//2
	public GameObject[] screen2Tick;
	//3
	public GameObject[] screen3Tick;
	//4
	public GameObject[] screen4Tick;



	void Start()
	{
	
		// Coming back with selection still true skips the main menu and reopens the day/night
		// panel directly.
		if(selection)
		{
			ADbutton.SetActive (false);
			screen1.SetActive(true);
		}
		first = true;
		quitAD = true;
		once = true;
		manager = AdsManager.Instance;
		// Seeds AdsFree as "False", so every later check against "False" shows ads until something
		// else writes the key.
		if(!PlayerPrefs.HasKey("AdsFree"))
		{
			PlayerPrefs.SetString("AdsFree", "False");
		}

		gyroimage1 = false;
		gyroimage2 = false;
		gyroimage12 = false;
		gyroimage22 = false;
		dualmode = false;
		singlemode = false;
		control1 = false;
		control2 = false;

		//all buttons rect
		smallPlayRect = new Rect (Screen.width * 0.16F, Screen.height * 0.49F, (Screen.width * 0.12F), Screen.width * 0.12F * 152 / 152);
		// The big play rect sits 0.005 of the width further left and is 0.01 wider, so it covers
		// the small one with a margin on each side.
		bigPlayRect = new Rect (Screen.width * 0.155F, Screen.height * 0.48f, (Screen.width * 0.13F), Screen.width * 0.13F * 152 / 152);

	
			
		smallMoreRect = new Rect (Screen.width * 0.850F, Screen.height * 0.36F, (Screen.width * 0.11F), Screen.width * 0.11F * 152 / 152);
		bigMoreRect = new Rect (Screen.width * 0.845F, Screen.height * 0.35F, (Screen.width * 0.12F), Screen.width * 0.12F * 152 / 152);

		smallShareRect = new Rect (Screen.width * 0.850F, Screen.height * 0.59F, (Screen.width * 0.11F), Screen.width * 0.11F * 152 / 152);
		bigShareRect = new Rect (Screen.width * 0.845F, Screen.height * 0.58F, (Screen.width * 0.12F), Screen.width * 0.12F * 152 / 152);
	
			// y is (height − 0.25·width)/2 + 0.6·height. On 1920x1080 that is (1080−480)/2 + 648 =
			// 948, and the height is 1920·0.14·55/185 ≈ 79.9.
			smallyesRect = new Rect (Screen.width * 0.5F + Screen.width * 0.125F, (Screen.height - Screen.width * 0.25F * 152 / 152) / 2 + Screen.height * 0.6F, (Screen.width * 0.14F), Screen.width * 0.14F * 55 / 185);
		bigyesRect = new Rect (Screen.width * 0.5F + Screen.width * 0.125F - Screen.width * 0.01F, (Screen.height - Screen.width * 0.25F * 152 / 152) / 2 + Screen.height * 0.6F - Screen.height * 0.01F, (Screen.width * 0.16F), Screen.width * 0.16F * 55 / 185);

		smallnoRect = new Rect (Screen.width * 0.92F - Screen.width * 0.12F, (Screen.height - Screen.width * 0.25F * 152 / 152) / 2 + Screen.height * 0.6F, (Screen.width * 0.14F), Screen.width * 0.14F * 55 / 185);
		bignoRect = new Rect (Screen.width * 0.92F - Screen.width * 0.12F - Screen.width * 0.01F, (Screen.height - Screen.width * 0.25F * 152 / 152) / 2 + Screen.height * 0.6F - Screen.height * 0.01F, (Screen.width * 0.16F), Screen.width * 0.16F * 55 / 185);

		// The cards use a 241:277 ratio. Each big version shifts left and up by 0.005 of the width
		// and grows by 0.01, so it stays centred horizontally on the small one.
		SmallgameDemo = new Rect(Screen.width * 0.56F, Screen.height * 0.15F, Screen.width * 0.25F, Screen.width * 0.25F * 241 / 277);
		BiggameDemo = new Rect(Screen.width * 0.56F - Screen.width * 0.005F, Screen.height * 0.15F - Screen.width * 0.005F, Screen.width * 0.26F, Screen.width * 0.26F * 241 / 277);

		SmallVrDemo = new Rect(Screen.width * 0.21F, Screen.height * 0.15F, Screen.width * 0.25F, Screen.width * 0.25F * 241 / 277);
		BigVRDemo = new Rect(Screen.width * 0.21F - Screen.width * 0.005F, Screen.height * 0.15F - Screen.width * 0.005F, Screen.width * 0.26F, Screen.width * 0.26F * 241 / 277);

		SmallDayMode = new Rect(Screen.width * 0.21F , Screen.height * 0.15F, Screen.width * 0.25F, Screen.width * 0.25f * 241 / 277);
		BigDayMode = new Rect(Screen.width * 0.21F - Screen.width * 0.005F, Screen.height * 0.15F - Screen.width * 0.005F, Screen.width * 0.26F, Screen.width * 0.26F * 241 / 277);
		
		SmallNightMode = new Rect(Screen.width * 0.56F, Screen.height * 0.15F, Screen.width * 0.25F, Screen.width * 0.25f * 241 / 277);
		BigNightMode = new Rect(Screen.width * 0.56F - Screen.width * 0.005F, Screen.height * 0.15F - Screen.width * 0.005F, Screen.width * 0.26F, Screen.width * 0.26F * 241 / 277);

		smallexit = new Rect (Screen.width * 0.690F, Screen.height * 0.48F, (Screen.width * 0.11F), Screen.width * 0.11F * 152 / 152);
		bigexit = new Rect (Screen.width * 0.690F - Screen.width * 0.005F, Screen.height * 0.48F - Screen.width * 0.005F, (Screen.width * 0.12F), Screen.width * 0.12F * 152 / 152);

		SmallGameMode = new Rect(Screen.width * 0.21F, Screen.height * 0.15F, Screen.width * 0.25F, Screen.width * 0.25F * 241 / 277);
		BigGameMode = new Rect(Screen.width * 0.21F - Screen.width * 0.005F, Screen.height * 0.15F - Screen.width * 0.005F, Screen.width * 0.26F, Screen.width * 0.26F * 241 / 277);

		SmallSimulationMode = new Rect(Screen.width * 0.56F, Screen.height * 0.15F, Screen.width * 0.25F, Screen.width * 0.25F * 241 / 277);
		BigSimulationMode = new Rect(Screen.width * 0.56F - Screen.width * 0.005F, Screen.height * 0.15F - Screen.width * 0.005F, Screen.width * 0.26F, Screen.width * 0.26F * 241 / 277);

		SmallDoubleview = new Rect(Screen.width * 0.21F, Screen.height * 0.15F, Screen.width * 0.25F, Screen.width * 0.25F * 241 / 277);
		BigDoubleview = new Rect(Screen.width * 0.21F - Screen.width * 0.005F, Screen.height * 0.15F - Screen.width * 0.005F, Screen.width * 0.26F, Screen.width * 0.26F * 241 / 277);
		

		SmallSingleview = new Rect(Screen.width * 0.56F, Screen.height * 0.15F, Screen.width * 0.25F, Screen.width * 0.25F * 241 / 277);
		BigSingleview = new Rect(Screen.width * 0.56F - Screen.width * 0.005F, Screen.height * 0.15F - Screen.width * 0.005F, Screen.width * 0.26F, Screen.width * 0.26F * 241 / 277);

		
		
		// Invoke timers such as texOFF and load1/load2 run on scaled time. A zero timeScale
		// carried over from a paused scene would freeze them.
		Time.timeScale = 1;
		
		isQuit = false;
		istry = false;
		iconistry = false;
		showTex = false;
		// Starting at 2 means the first pulse step comes after half a second, when Update sees the
		// timer under 1.5.
		myTimer = 2;
		icontimer = 2;
		
		// Normalizes SoundOn. Any value other than "False", including a missing key, which
		// GetString returns as "", is rewritten as "True".
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.GetString("SoundOn")=="True")
		{
			GetComponent<AudioSource>().Play();
		}
		
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			GetComponent<AudioSource>().Stop();
		}
		// A first run defaults to game mode. The next branch then sets the tick marks.
		if(!PlayerPrefs.HasKey("GameMode"))
		{
			game = true;
			simulate = false;
			PlayerPrefs.SetString("GameMode","True");
		}
		// If neither GameMode nor SimulationMode reads "True", no screen2 tick is changed here.
		if(PlayerPrefs.GetString("GameMode")=="True")
		{
			game = true;
			simulate = false;
			PlayerPrefs.Save();
			screen2Tick[1].SetActive(false);
			screen2Tick[0].SetActive(true);
		}
		else if(PlayerPrefs.GetString("SimulationMode")=="True")
		{	
			game = false;
			simulate = true;
			PlayerPrefs.Save();
			screen2Tick[0].SetActive(false);
			screen2Tick[1].SetActive(true);
		}
		print (PlayerPrefs.GetString("Scene2") + "  "+ PlayerPrefs.GetString("Scene1"));
		// With neither scene key stored, Scene1 becomes the default. The branch below then reads
		// it as "True".
		if(!PlayerPrefs.HasKey("Scene1")&&!PlayerPrefs.HasKey("Scene2"))
		{
			mark1 = true;
			mark2 = false;
			PlayerPrefs.SetString("Scene1","True");
		}
		if(PlayerPrefs.GetString("Scene1")=="True")
		{
			mark1 = true;
			mark2 = false;
			PlayerPrefs.Save();
			// dayCityMode is static, so the day-city tick only survives while the app keeps
			// running; after a restart Scene1 shows the plain day tick.
			if(dayCityMode)
			{
				screen1Tick[0].SetActive(false);
				screen1Tick[1].SetActive(false);
				screen1Tick[2].SetActive(true);
			}
			else
			{
				screen1Tick[0].SetActive(true);
				screen1Tick[1].SetActive(false);
				screen1Tick[2].SetActive(false);
			}
		}
		else if(PlayerPrefs.GetString("Scene2")=="True")
		{
			mark1 = false;
			mark2 = true;
			PlayerPrefs.Save();
			screen1Tick[1].SetActive(true);
			screen1Tick[0].SetActive(false);
			screen1Tick[2].SetActive(false);
		}
		// DualMode defaults to "True". The following if/else then rewrites it, so only "True" or
		// "False" is ever stored, and both control panels' ticks stay in step.
		if(!PlayerPrefs.HasKey("DualMode"))
		{
			PlayerPrefs.SetString("DualMode","True");
			PlayerPrefs.Save();
			dual = true;
			single = false;
			screen3Tick[0].SetActive(true);
			screen3Tick[1].SetActive(false);
			screen4Tick[0].SetActive(true);
			screen4Tick[1].SetActive(false);
		}
		if(PlayerPrefs.GetString("DualMode")=="True")
		{
			PlayerPrefs.SetString("DualMode","True");
			PlayerPrefs.Save();
			dual = true;
			single = false;
			screen3Tick[0].SetActive(true);
			screen3Tick[1].SetActive(false);
			screen4Tick[0].SetActive(true);
			screen4Tick[1].SetActive(false);
		}
		else
		{
			PlayerPrefs.SetString("DualMode","False");
			PlayerPrefs.Save();
			dual = false;
			single = true;
			screen3Tick[1].SetActive(true);
			screen3Tick[0].SetActive(false);
			screen4Tick[1].SetActive(true);
			screen4Tick[0].SetActive(false);
		}
		
		isPlay1= false;
		isPlay2= false;
		showtex = false;

		isBgshow = false;

		Debug.Log ("ads preference : " + PlayerPrefs.GetString ("AdsFree"));
		
	}

	void Update()
	{
		// loadingbar stays true after a load starts, so this branch runs on every frame from then
		// on.
		if(loadingbar)
		{
			LoadALevel (levelname);
		}

		// Escape steps back one level: splash or day/night screen to main menu, mode screen to day/night
		// screen, control screen to mode screen. Only on the bare main menu does it toggle the
		// quit panel.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(selection || showSplash)
			{
				showSplash = false;
				selection = false;
				isPlay1= false;
				isPlay2= false;
				ADbutton.SetActive (true);
				// Stops the pending texOFF call from the play button. Without this, the day/night
				// screen would open after Escape had already left the splash.
				CancelInvoke("texOFF");
				screen1.SetActive(false);
			}
			else if(modeselec)
			{
				modeselec = false;
				selection = true;
				screen1.SetActive(true);
				screen2.SetActive(false);
			}
			else if(control2)
			{
				modeselec = true;
				control2 = false;
				control1 = false;
				selection = false;
				screen3.SetActive(false);
				screen4.SetActive(false);
				screen2.SetActive(true);
			}
			else if(control1)
			{
				modeselec = true;
				control1 = false;
				control2 = false;
				selection = false;
				screen3.SetActive(false);
				screen4.SetActive(false);
				screen2.SetActive (true);
			}
			else
			{
				// On the bare main menu, each Escape press opens or closes the quit panel in turn.
				isQuit = !isQuit;
				
				
				if(isQuit)
				{
					//activate and deactivate UGUI accordingly
					adsRemove.SetActive(false);
					quitPanel.SetActive(true);

					// Banner and large native ads are shown only when ads are not disabled. The
					// full-screen ad additionally waits on quitAD.
					if(PlayerPrefs.GetString("AdsFree")=="False")
					{
						manager.showBanner();
						manager.showNativeAds("large");
						if(quitAD)
						{
							Debug.Log ("calling unity ad on quit");
							AdsManager.Instance.showUnityHeyzapApplovin();
							quitAD = false;
						}
						
					}
				}
				else
				{
					noQuitFtn ();
					
				}
			}
		}
		
		// The volume is reapplied from PlayerPrefs on every frame, so the OnGUI sound toggle takes
		// effect on the next Update.
		if(PlayerPrefs.GetString("SoundOn")=="True")
		{
			AudioListener.volume = 1;
			
		}

		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			AudioListener.volume = 0;
			
		}
		
		//1.5
		myTimer -= Time.deltaTime;
		if(myTimer< 1.5f)
		{
			Invoke("reset1",0);
		}
		
		// Runs the same alternating cycle for iconistry through changeicon1 and changeicon.
		icontimer -= Time.deltaTime;
		if(icontimer< 1.5f)
		{
			Invoke("changeicon1",0);
		}
		
	}
	void changeicon()
	{
		iconistry = true;
		icontimer = 2;
	}
	void changeicon1()
	{
		iconistry = false;
		Invoke("changeicon",0.5f);
	}
	
	void reset()
	{
		istry = true;
		myTimer = 2;
	}
	
	void reset1()
	{
		istry = false;
		Invoke("reset",0.5f);
	}


	/// <summary>
	/// Called by the OnGUI exit button. It mirrors the Escape branch that opens the quit panel.
	/// </summary>
	void quitFtn()
	{
		//activate and deactivate UGUI accordingly
		adsRemove.SetActive(false);
		quitPanel.SetActive(true);
		
		if(PlayerPrefs.GetString("AdsFree")=="False")
		{
			manager.showBanner();
			manager.showNativeAds("large");
			if(quitAD)
			{
				Debug.Log ("calling unity ad on quit");
				AdsManager.Instance.showUnityHeyzapApplovin();
				quitAD = false;
			}
			
		}
		

	}

	public void yesQuitFtn()
	{
		Application.Quit ();
	}

	/// <summary>
	/// Closes the quit panel, brings back the ads-remove control and lets the quit ad show again on
	/// the next opening.
	/// </summary>
	public void noQuitFtn()
	{
		isQuit = false;
		
		quitPanel.SetActive(false);
		adsRemove.SetActive(true);
		quitAD = true;
		if(PlayerPrefs.GetString("AdsFree")=="False")
		{
			manager.hideBanner();
			manager.hideLargeNativeAd();
		}

	}

	/// <summary>
	/// Stores the day choice in the Scene keys that nextScreen3 and nextScreen4 read to pick the
	/// scene. It also clears the day-city variant.
	/// </summary>
	public void dayFtn()
	{
		PlayerPrefs.SetString("Scene1", "True");
		PlayerPrefs.SetString("Scene2","False");
		dayCityMode = false;
		
		screen1Tick[0].SetActive(true);
		screen1Tick[1].SetActive(false);
		screen1Tick[2].SetActive(false);
		
		isPlay1 = true;
		isPlay2 = false;
	}

	public void dayCityFtn()
	{
		PlayerPrefs.SetString("Scene1", "True");
		PlayerPrefs.SetString("Scene2","False");
		dayCityMode = true;
		
		screen1Tick[0].SetActive(false);
		screen1Tick[1].SetActive(false);
		screen1Tick[2].SetActive(true);
		isPlay1 = true;
		isPlay2 = false;
	}

	public void nightFtn()
	{
		PlayerPrefs.SetString("Scene2","True");
		PlayerPrefs.SetString("Scene1","False");
		
		screen1Tick[0].SetActive(false);
		screen1Tick[1].SetActive(true);
		screen1Tick[2].SetActive(false);
		
		isPlay2 = true;
		isPlay1 = false;
	}

	/// <summary>
	/// Clears every screen flag, so OnGUI's main-menu condition holds again and the menu is drawn.
	/// </summary>
	public void backScreen1()
	{
		//play's false
		isPlay1 = false;
		isPlay2 = false;
		control1 = false;
		control2 = false;
		selection = false;
		modeselec = false;
		screen1.SetActive(false);
		ADbutton.SetActive (true);
	}

	public void nextScreen1()
	{
		modeselec = true;
		selection = false;
		screen1.SetActive(false);
		screen2.SetActive(true);
		
	}

	/// <summary>
	/// Writes both mode keys. nextScreen2 reads GameMode to choose between screen3 and screen4.
	/// </summary>
	public void GameMode()
	{
		PlayerPrefs.SetString("GameMode", "True");
		PlayerPrefs.SetString("SimulationMode", "False");
		
		game = true;
		simulate = false;
	
		isPlay1 = false;
		isPlay2 = false;

		screen2Tick[1].SetActive(false);
		screen2Tick[0].SetActive(true);
	}

	public void DemoMode()
	{
		PlayerPrefs.SetString("SimulationMode", "True");
		PlayerPrefs.SetString("GameMode","False");
		
		simulate = true;
		game = false;
		
		isPlay2 = false;
		isPlay1 = false;
		
		screen2Tick[0].SetActive(false);
		screen2Tick[1].SetActive(true);
	}

	public void backScreen2()
	{
		//play's false
		isPlay1 = false;
		isPlay2 = false;
		control1 = false;
		control2 = false;
		selection = true;
		modeselec = false;
		screen1.SetActive(true);
		screen2.SetActive(false);
		screen4.SetActive(false);
	}

	/// <summary>
	/// Start seeds GameMode and the mode handlers write only "True" or "False", so one of these
	/// branches opens a control panel.
	/// </summary>
	public void nextScreen2()
	{
		modeselec = false;
		selection = false;
		print ("mode selection false");
		
		if (PlayerPrefs.GetString ("GameMode") == "True")
		{
			PlayerPrefs.SetString ("GameMode", "True");
			control1 = true;
			control2 = false;
			screen3.SetActive (true);
		} 
		else if (PlayerPrefs.GetString ("GameMode") == "False") 
		{
			PlayerPrefs.SetString ("GameMode", "False");
			control2 = true;
			control1 = false;
			screen4.SetActive(true);
		}
		screen2.SetActive(false);
		
	}

	/// <summary>
	/// dualMode and singleMode update only the screen3 ticks. dualScreen4 and touchScreen4 write
	/// the same DualMode key but update screen4.
	/// </summary>
	public void dualMode()
	{
		PlayerPrefs.SetString("DualMode","True");
		dual = true;
		single = false;
		PlayerPrefs.Save();
		screen3Tick[0].SetActive(true);
		screen3Tick[1].SetActive(false);
	}

	public void singleMode()
	{
		PlayerPrefs.SetString("DualMode","False");
		single = true;
		dual = false;
		PlayerPrefs.Save();
		screen3Tick[1].SetActive(true);
		screen3Tick[0].SetActive(false);
	}

	public void backScreen3()
	{
		control2 = false;
		selection = false;
		modeselec = true;
		control1 = false;
		screen3.SetActive(false);
		screen2.SetActive(true);
		screen4.SetActive(false);
	}

	public void nextScreen3()
	{
		// Ignores repeat taps once a load has started, as nextScreen4 does.
		if(loadingbar)
		{
			return;
		}
		// In dual mode, setting gyroimage12 makes OnGUI invoke load1 after 3 s. In single mode the
		// scene loads asynchronously with a progress bar. The Scene2 check below works the same
		// way for the night scene.
		if (PlayerPrefs.GetString ("Scene1") == "True") 
		{
			if (PlayerPrefs.GetString ("DualMode") == "True") 
			{
				
				gyroimage12 = true;
				
			} 
			else 
			{
				async = Application.LoadLevelAsync("daymode");
				levelname = "daymode";
				loadingbar = true;
				
			}
			
		}
		if (PlayerPrefs.GetString ("Scene2") == "True") 
		{
			if (PlayerPrefs.GetString ("DualMode") == "True") 
			{
				
				gyroimage22 = true;
				
			} 
			else 
			{
				async = Application.LoadLevelAsync("nightmode");
				levelname = "nightmode";
				loadingbar = true;
				
			}
			
		}
		// The banner is hidden before leaving the menu, except in the Editor.
		if(PlayerPrefs.GetString("AdsFree")=="False")
		{
			if (!Application.isEditor) {
				manager.hideBanner();
					
			}
		}
	}

	public void dualScreen4()
	{
		PlayerPrefs.SetString("DualMode","True");
		dual = true;
		single = false;
		PlayerPrefs.Save();
		screen4Tick[0].SetActive(true);
		screen4Tick[1].SetActive(false);
	}

	public void touchScreen4()
	{
		PlayerPrefs.SetString("DualMode","False");
		single = true;
		dual = false;
		PlayerPrefs.Save();
		screen4Tick[1].SetActive(true);
		screen4Tick[0].SetActive(false);
	}

	public void backScreen4()
	{
		control2 = false;
		selection = false;
		modeselec = true;
		screen3.SetActive(false);
		screen2.SetActive(true);
		screen4.SetActive(false);
	}

	public void nextScreen4()
	{
		// Starts at most one transition. It refuses while screen2 is current, while a dual-mode
		// image is already up, or while an async load is running.
		if(!modeselec && !gyroimage1 && !gyroimage2&&!loadingbar)
		{
			if(PlayerPrefs.GetString("AdsFree")=="False")
			{
				if (!Application.isEditor) {
					manager.hideBanner();
					
				}
			}
			if (PlayerPrefs.GetString ("Scene1") == "True") 
			{
				if (PlayerPrefs.GetString ("DualMode") == "True") 
				{
					// Here the delayed load in OnGUI fires after 2 s instead of the 3 s used from
					// nextScreen3.
					gyroimage1 = true;
				} 
				else 
				{
					async = Application.LoadLevelAsync("daymode");
					levelname = "daymode";
					loadingbar = true;
				}
				
			}
			if (PlayerPrefs.GetString ("Scene2") == "True") 
			{
				if (PlayerPrefs.GetString ("DualMode") == "True") 
				{
					gyroimage2 = true;
				} 
				else 
				{
					async = Application.LoadLevelAsync("nightmode");
					levelname = "nightmode";
					loadingbar = true;
				}
				
			}
		}
	}

	
	void OnGUI()
	{
		
		// OnGUI can run several times per frame, so each pass recomputes every hover rect from
		// Event.current.mousePosition.
		GUI.skin = skin;
		
		yesRect = smallyesRect;
		if(smallyesRect.Contains(Event.current.mousePosition))
		{
			yesRect = bigyesRect;
		}
		
		noRect = smallnoRect;
		if(smallnoRect.Contains(Event.current.mousePosition))
		{
			noRect = bignoRect;
		}

		//MAIN MENU
		//More_Button,YOUR_Share_Button
		MoreRect = smallMoreRect;
		if(smallMoreRect.Contains(Event.current.mousePosition))
		{
			MoreRect = bigMoreRect;
		}
		ShareRect = smallShareRect;
		if(smallShareRect.Contains(Event.current.mousePosition))
		{
			ShareRect = bigShareRect;
		}

	
	
		playRect = smallPlayRect;
		if(smallPlayRect.Contains(Event.current.mousePosition))
		{
			playRect = bigPlayRect;
		}
		VRRect = SmallVrDemo;
		if(SmallVrDemo.Contains(Event.current.mousePosition))
		{
			VRRect = BigVRDemo;
		}
		gameRect = SmallgameDemo;
		if(SmallgameDemo.Contains(Event.current.mousePosition))
		{
			gameRect = BiggameDemo;
		}
		dayRect = SmallDayMode;
		if(SmallDayMode.Contains(Event.current.mousePosition))
		{
			dayRect = BigDayMode;
		}
		nightRect = SmallNightMode;
		if(SmallNightMode.Contains(Event.current.mousePosition))
		{
			nightRect = BigNightMode;
		}

		//SPLASH CONTROL AND MODE

		mode1Rect = SmallGameMode;
		if(SmallGameMode.Contains(Event.current.mousePosition))
		{
			mode1Rect = BigGameMode;
		}
		mode2Rect = SmallSimulationMode;
		if(SmallSimulationMode.Contains(Event.current.mousePosition))
		{
			mode2Rect = BigSimulationMode;
		}
		singleRect = SmallSingleview;
		if(SmallSingleview.Contains(Event.current.mousePosition))
		{
			singleRect = BigSingleview;
		}
		doubleRect = SmallDoubleview;
		if(SmallDoubleview.Contains(Event.current.mousePosition))
		{
			doubleRect = BigDoubleview;
		}


		yesRect = smallyesRect;
		if(smallyesRect.Contains(Event.current.mousePosition))
		{
			yesRect = bigyesRect;
		}

		noRect = smallnoRect;
		if(smallnoRect.Contains(Event.current.mousePosition))
		{
			noRect = bignoRect;
		}
		exit = smallexit;
		if (smallexit.Contains (Event.current.mousePosition)) 
		{
			exit = bigexit;
		}





		if(isQuit)
		{
			
		}
		else
		{
			// The splash covers the screen until texOFF or Escape clears showSplash.
			if(showSplash)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),splashTex);
				first = true;
			}
		
			// The main menu is drawn only when no splash, panel or day/night choice is active.
			if(isPlay1 == false && selection == false && isPlay2 == false && control2 == false && control1 == false && modeselec == false && showSplash == false)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.05F, Screen.height*0.01F, Screen.width * 0.35F, Screen.width * 0.35F * 339 / 511), texTitle);
				
				if(istry)
				{
					// Play shows the splash and schedules texOFF in 5 s. Outside the Editor, when
					// ads are on, it shows an interstitial and hides the ad button.
					if(GUI.Button(playRect,"",skin.customStyles[15])) 
					{
						isPlay1=false;
						isPlay2 = false;
						showSplash = true;
					
						Invoke("texOFF",5.0f);	
						if(PlayerPrefs.GetString("AdsFree")=="False")
						{
							if (!Application.isEditor) {
								AdsManager.Instance.ShowInterstitail();
								
							}
						}
						ADbutton.SetActive(false);
					}
				}
				else
				{	
					if(GUI.Button(bigPlayRect, "", skin.customStyles[15])) 
					{
						isPlay1=false;
						isPlay2 = false;
						showSplash = true;
					
						ADbutton.SetActive(false);
						Invoke("texOFF",5);
						if(PlayerPrefs.GetString("AdsFree")=="False")
						{
							if (!Application.isEditor) {
								AdsManager.Instance.ShowInterstitail();
								
							}
						}

					}	
				}
				
				
				// The button's style shows the current sound state, and pressing it flips SoundOn
				// and saves it.
				if(PlayerPrefs.GetString("SoundOn")=="True")
				{
					if(GUI.Button(new Rect(Screen.width * 0.85F, Screen.height*0.13F, (Screen.width * 0.11F), Screen.width * 0.11F * 152/152),"",skin.customStyles[13]))
					{
						
						GetComponent<AudioSource>().Stop();
						PlayerPrefs.SetString("SoundOn","False");
						PlayerPrefs.Save();
					}
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width * 0.85F, Screen.height*0.13F, (Screen.width * 0.11F), Screen.width * 0.11F * 152/152),"",skin.customStyles[14]))
					{
						GetComponent<AudioSource>().Play();
						PlayerPrefs.SetString("SoundOn","True");
						PlayerPrefs.Save();
						GetComponent<AudioSource>().Play();
					}   
					
				}


				if(GUI.Button(exit, "", skin.customStyles[31])) 
				{

					isQuit = true;
					quitFtn();
				}





				
				//FOLLOW_US_Button
				if(GUI.Button(MoreRect,"",skin.customStyles[16]))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
				}
				
				//Share_Button
				if(GUI.Button(ShareRect,"",skin.customStyles[17]))
				{
					SocialNetworks.ShareURL("VR Crazy Roller Coaster Simulator: " , "https://play.google.com/store/apps/details?id=com.samplestudio.crazy.rollercoaster.simulator");
				}
			}
			// Invoke is queued on every OnGUI pass while the flag is set, so many load calls pile
			// up; only the first gets past the once check.
			if(gyroimage12)
			{
				
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),screenBg);
				Invoke("load1",3);
			}
			if(gyroimage22)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),screenBg);
				Invoke("load2",3);
			}
			if(gyroimage1)
			{
				
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),screenBg);
				Invoke("load1",2);
			}
			if(gyroimage2)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),screenBg);
				Invoke("load2",2);
			}
		}

		//LoadLevelout
		if (async != null) 
		{
			GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.7F, Screen.height * 0.9F, Screen.width * 0.15F, Screen.width * 0.15F * 82 / 512), loadingtext);
			GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.5F, Screen.height * 0.9F, Screen.width * 0.25F, Screen.width * 0.25F * 72 / 853), emptyProgressBar);
			GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.495F, Screen.height * 0.905F, Screen.width * 0.25F * async.progress, Screen.width * 0.24F * 31 / 512), fullProgressBar);
		}
	}
		

	/// <summary>
	/// Ends the splash and opens the day/night panel. Escape cancels this pending call.
	/// </summary>
	void texOFF()
	{
		showSplash = false;
		selection = true;
		screen1.SetActive(true);
	}
	
	/// <summary>
	/// Loads the day scene synchronously. load2 does the same for the night scene, guarded by the
	/// same once flag.
	/// </summary>
	void load1()
	{
		if(once)
		{
			Application.LoadLevel("daymode");
			once = false;
		}
		
	}
	void load2()
	{
		if(once)
		{
			Application.LoadLevel("nightmode");
			once = false;
		}
	}

	/// <summary>
	/// Stores a new async load of levelName in async, so OnGUI draws its progress, and yields until
	/// it completes when run as a coroutine.
	/// </summary>
	IEnumerator LoadALevel(string levelName) 
	{
		async = Application.LoadLevelAsync(levelName);
		yield return async;
	}
	/// <summary>
	/// Sets the handheld activity indicator style to DontShow and then starts the indicator.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.DontShow);
		Handheld.StartActivityIndicator ();
	}
}
