/*
 * Runs one driving-test level scene. On load it reads the chosen level, car, time of day and
 * weather from PlayerPrefs, spawns the car at that level's spawn point, enables that level's root
 * object and fills in the instruction panel text. Awake does this setup before Start, which then
 * resets per-scene statics, removes the BCG canvas and TPS player objects for levels above 0 and
 * puts the gear UI in neutral. Each frame, Update copies the state of the children of
 * "Halo"-tagged objects onto breach/follow indicator objects and steps the tutorial panels using
 * the static nextBtnCounter, which UI buttons also advance. The other public methods are UI
 * handlers for pausing, finishing, failing, skipping and reloading, and most of them pair an
 * interstitial ad with a near-zero Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Xml.Serialization;

/// <summary>
/// Expects the Levels and SpawnPoints arrays to be filled in index order by LevelID (0 to 39), and
/// CarsPrefabs by the SetCar value, because inIt indexes all three directly with those PlayerPrefs
/// values.
/// </summary>
public class Gameplay : MonoBehaviour {

	/// <summary>
	/// clear_Function shows this panel, fail_Function shows FailedPanel and pause_Function shows
	/// PausePanel.
	/// </summary>
	public GameObject ClearPanel;
	public GameObject FailedPanel;
	public GameObject PausePanel;
	/// <summary>
	/// Driving-controls overlay. Start always hides it. It comes back through tutorialCrossFunction
	/// (levels above 0), closePanel, resume_Function and the level-0 vehicle entry in Update. The
	/// end, fail and pause handlers hide it again.
	/// </summary>
	public GameObject controlsPanel;
	public GameObject infoTutPanel;
	/// <summary>
	/// Every handler that starts an asynchronous scene load shows this panel, so the screen stays
	/// covered while the next scene loads.
	/// </summary>
	public GameObject loadingPanel;
	/// <summary>
	/// Awake picks one of these skybox materials from the DayNightMode preference. Only a value of
	/// 1 picks the day material.
	/// </summary>
	public Material nightSkyboxaterial;
	public Material daySkyboxMaterial;
	public Material rainySkyBoxMaterial;
	/// <summary>
	/// Rain effects. Awake enables at most one of the two, depending on whether BcgTpsPlayer is
	/// active in the hierarchy at that moment.
	/// </summary>
	public GameObject rainForTPS;
	public GameObject rainForRccCam;

	/// <summary>
	/// inIt indexes this by LevelID. Entry n is the root object of level n and is the only one
	/// activated.
	/// </summary>
	public GameObject[] Levels;
	public GameObject[] CarsPrefabs;
	public GameObject[] SpawnPoints;
	/// <summary>
	/// inIt replaces this with the spawned car instance, so the Inspector value is only kept when
	/// LevelID matches no branch. Start and Update read its RCC_CarControllerV3 NGear flag.
	/// </summary>
	public GameObject player;

	int frameCount;					// FPS
	float nextUpdate;				// FPS
	float fps;						// FPS
	float updateRate = 4;			// FPS
	/// <summary>
	/// Ad wrapper. Start requests an interstitial on it, and most scene-ending handlers call
	/// showInterstitialAd on it.
	/// </summary>
	public adsJD ads;

	/// <summary>
	/// Update rewrites this every frame from the Cash preference.
	/// </summary>
	public Text coinsText;
	/// <summary>
	/// Press counter for QualityChangeOption. It cycles 1 to 4 and then drops back to 0.
	/// </summary>
	int counter;
	int carId;

	/// <summary>
	/// Static so that other scripts can set it. In level 0, Update reacts to true by showing the
	/// controls and the first tutorial panel, then clears the flag so this happens once per entry.
	/// Start also clears it, because statics keep their value across scene loads.
	/// </summary>
	public static bool enteredInVehicle;

	public GameObject BcgCanvas;
	public GameObject BcgTpsPlayer;
	public GameObject exitInteractBtn;

	/// <summary>
	/// Current tutorial step, shared by NextBtnOfTutorial (increments it), seat_Belt (sets it to 2)
	/// and Update (reads it and may set it to 3 or 6). Start resets it to 0 in each scene, because
	/// a static field survives reloading the scene.
	/// </summary>
	public static int nextBtnCounter = 0;
	public GameObject instructionPanel;
	public static int count;

	/// <summary>
	/// Tutorial step panels indexed by nextBtnCounter. Level 0 uses indices 0 to 5 and levels above
	/// 0 use 0 and 2, so level 0 needs at least six entries.
	/// </summary>
	public GameObject[] PanelsOfTutorial;
	/// <summary>
	/// Start fills this with the active objects tagged TutorialPanel so that they can be hidden for
	/// levels above 0.
	/// </summary>
	public GameObject[] tutPanels;

	/// <summary>
	/// The tutorial gear step checks this scrollbar together with gear_Box and the car. The step
	/// completes when the scrollbar value is 0, gearDirection is 0 and NGear is false. Start sets
	/// 0.5, 1 and true for levels above 0, so the player has to move all three.
	/// </summary>
	public GameObject scroll_bar;
	public GameObject gear_Box;

	public AudioSource click;
	public AudioSource plyHorn;

	/// <summary>
	/// Arms the gear-change check in Update. It is set when the gear step is reached and cleared as
	/// soon as the check passes, so the jump in nextBtnCounter happens only once.
	/// </summary>
	bool gearChangerForTut;
	/// <summary>
	/// Gate for level-0 steps 2 to 6 in Update. Only the step-1 branch sets it from false, so the
	/// later steps run only after some frame has seen nextBtnCounter equal to 1.
	/// </summary>
	bool tutBool;

	/// <summary>
	/// Static flag set from outside this class. On level 26, Update consumes it to schedule the
	/// siren and the failure that follows.
	/// </summary>
	public static bool policeSiren;
	/// <summary>
	/// changeToEngineOnSprite, changeToEngineOffSprite and seat_Belt swap these sprites onto the
	/// engine and seat-belt buttons.
	/// </summary>
	public Sprite engineStart;
	public Sprite engineOff;
	public Sprite beltOn;
	public Sprite beltOff;

	private int seat;
	/// <summary>
	/// Mirror toggle buttons. MirrorOn and Mirroroff keep exactly one of them active.
	/// </summary>
	public GameObject MirrorBtnOn;
	public GameObject MirrorBtnOff;

	public GameObject ImgMirror; 


	//Level3
	public GameObject SignalBreachL3;
	/// <summary>
	/// Indicator pairs for the single-signal levels (3, 15, 25, 32). Update keeps at most one
	/// object of each pair visible, based on the children of the Halo-tagged object.
	/// </summary>
	public GameObject SignalFollowL3;
	//Level15
	public GameObject SignalBreachL15;
	public GameObject SignalFollowL15;
	//Level25
	public GameObject SignalBreachL25;
	public GameObject SignalFollowL25;
	//Level32
	public GameObject SignalBreachL32;
	public GameObject SignalFollowL32;

	//Level9
	public GameObject[] SignalsBreachL9;
	/// <summary>
	/// Indicator arrays for the two-signal levels (9, 13, 20, 26, 33). Index 0 follows the Halo tag
	/// and index 1 follows the Halo1 tag, so each array needs two entries.
	/// </summary>
	public GameObject[] SignalsFollowL9;
	//Level13
	public GameObject[] SignalsBreachL13;
	public GameObject[] SignalsFollowL13;
	//Level20
	public GameObject[] SignalsBreachL20;
	public GameObject[] SignalsFollowL20;
	//Level26
	public GameObject[] SignalsBreachL26;
	public GameObject[] SignalsFollowL26;
	//Level33
	public GameObject[] SignalsBreachL33;
	public GameObject[] SignalsFollowL33;
	
	//Level34
	public GameObject[] SignalsBreachL34;
	/// <summary>
	/// Level 34 has three signals, so these arrays need three entries, matched to the Halo, Halo1
	/// and Halo2 tags.
	/// </summary>
	public GameObject[] SignalsFollowL34;
    // Use this for initialization

    private void Awake()
    {

		// Awake runs before Start. The car is therefore spawned and the level activated here
		// before Start looks for components on them.
		seat = 0;

		// The pause, clear and fail handlers leave Time.timeScale at 0.0001, and that value
		// carries over into the newly loaded scene, so normal time is restored here.
		Time.timeScale = 1;


		// Entering level 0 always resets TutorialKey to 0, so the level-0 tutorial block in Update
		// runs again on every visit.
		if (PlayerPrefs.GetInt ("LevelID") == 0) {
			PlayerPrefs.SetInt ("TutorialKey", 0);
			print ("Tut key " + PlayerPrefs.GetInt ("TutorialKey"));
		}

		carId = PlayerPrefs.GetInt ("SetCar");

		// inIt picks the level by LevelID and spawns the car into player. It runs before the
		// lighting and weather setup below.
		inIt ();

		// GetInt returns 0 when the key is missing, so a missing DayNightMode gives night. Night
		// means the night skybox plus disabling the object named Directional Light. That object
		// must be active, because GameObject.Find only returns active objects.
		if (PlayerPrefs.GetInt ("DayNightMode") == 1) {
			print ("Set day skybox");
			RenderSettings.skybox = daySkyboxMaterial;
		} else {
			print ("Set night skybox");
			RenderSettings.skybox = nightSkyboxaterial;
			GameObject.Find ("Directional Light").SetActive (false);
		}
		// Any WeatherSelection other than 1, including a missing key, means rain. If BcgTpsPlayer
		// is inactive, the RCC camera rain is used; otherwise the TPS rain is used. This check
		// runs before Start destroys BcgTpsPlayer for levels above 0.
		if (PlayerPrefs.GetInt ("WeatherSelection") == 1) {
			print ("SunnyWeather");
		} else {
			print ("Rainy Weather");
			if (BcgTpsPlayer.activeInHierarchy == false) {
				print ("Its Rainning Heavily");
				rainForRccCam.SetActive (true);
			} else {
				
				rainForTPS.SetActive (true);
			}
		}
	}


    /// <summary>
    /// Runs after every Awake in the scene, so player already holds the spawned car. Resets
    /// per-scene state, including static fields that would otherwise keep their values across scene
    /// loads.
    /// </summary>
    void Start()
    {

		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		gearChangerForTut = false;
		tutBool = false;
		policeSiren = false;

        // Levels above 0 destroy the BCG canvas and TPS player objects and start the car in
        // neutral: scrollbar 0.5, gear direction 1, NGear true. The tutorial gear step in Update
        // waits for all three to change.
        if (PlayerPrefs.GetInt("LevelID") > 0)
        {
			Destroy (BcgCanvas);
			Destroy (BcgTpsPlayer);
			print ("IN Iff");

			scroll_bar.GetComponent<Scrollbar>().value = 0.5f;
			gear_Box.GetComponent<RCC_UIDashboardButton> ().gearDirection = 1;

			player.GetComponent<RCC_CarControllerV3> ().NGear = true;

			// FindGameObjectsWithTag returns only active objects. Each pass of the loop fetches
			// the first tagged object that is still active and deactivates it, so after n passes
			// all n objects found at the start are hidden.
			tutPanels = GameObject.FindGameObjectsWithTag ("TutorialPanel");
			for (int i = 0; i < tutPanels.Length; i++) {
				print ("IN FOR");
				tutPanels [i] = GameObject.FindGameObjectWithTag ("TutorialPanel");
				tutPanels [i].SetActive (false);
			}
		}
			
        // Level 0 hides the joystick and interact images until tutorialCrossFunction re-enables
        // them. Only the Image components are disabled, so the objects stay active and
        // GameObject.Find can still locate them later.
        if (PlayerPrefs.GetInt("LevelID") == 0)
        {
			GameObject.Find("MoveJoystick").GetComponent<Image>().enabled=false;
			GameObject.Find("Interact").GetComponent<Image>().enabled=false;
        }
		// Stops the engine of the first car controller found, so each level starts with the engine
		// off.
		if (FindObjectOfType<RCC_CarControllerV3> ().engineRunning == true) {
			FindObjectOfType<RCC_CarControllerV3> ().engineRunning = false;
		}
		// This runs after inIt, so it overrides the controlsPanel activation that some levels make
		// in inIt. The panel comes back through tutorialCrossFunction or closePanel.
		controlsPanel.SetActive(false);
        enteredInVehicle = false;
		nextBtnCounter = 0;
		count = 0;
		nextUpdate = Time.time;	
		// Requests the interstitial early so that one can be ready when a handler later calls
		// showInterstitialAd.
		ads.requestInterstitialAd();	
    }

    // Update is called once per frame
    void Update()
    {
        
        // Rereads Cash every frame, so values written by other scripts show up without any
        // notification.
        coinsText.text = PlayerPrefs.GetInt("Cash").ToString();
        // Level-0 vehicle entry, run once per entry because enteredInVehicle is cleared inside.
        // The engine is stopped now and again 1.5 s later through EngineOff. The gear UI goes back
        // to neutral (0.5, 1, NGear true) so the gear step has something to change.
        if (PlayerPrefs.GetInt("LevelID") == 0 && enteredInVehicle == true)
        {
            controlsPanel.SetActive(true);
            exitInteractBtn.SetActive(false);
            Invoke("EngineOff", 1.5f);
			if (FindObjectOfType<RCC_CarControllerV3> ().engineRunning == true) {
				FindObjectOfType<RCC_CarControllerV3> ().engineRunning = false;
			}
            enteredInVehicle = false;

            // These UI objects are looked up by name, so they must be active and named Scrollbar
            // and Gear.
            GameObject.Find("Scrollbar").GetComponent<Scrollbar>().value = 0.5f;
            GameObject.Find("Gear").GetComponent<RCC_UIDashboardButton>().gearDirection = 1;

            player.GetComponent<RCC_CarControllerV3>().NGear = true;

            PanelsOfTutorial[0].SetActive(true);            

        }
        // Signal mirroring for single-signal levels. If child 0 of the Halo-tagged object is
        // active, the breach object is shown and the follow object hidden. If child 2 is active,
        // the follow object is shown. If neither is active (for example only child 1), both
        // objects keep their previous state. Child 0 is checked first, so it wins when both are
        // active.
        if (PlayerPrefs.GetInt("LevelID") == 3)
        {
            
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalBreachL3.SetActive(true);
                SignalFollowL3.SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalBreachL3.SetActive(false);
                SignalFollowL3.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("LevelID") == 15)
        {
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalBreachL15.SetActive(true);
                SignalFollowL15.SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalBreachL15.SetActive(false);
                SignalFollowL15.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("LevelID") == 25)
        {
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalBreachL25.SetActive(true);
                SignalFollowL25.SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalBreachL25.SetActive(false);
                SignalFollowL25.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("LevelID") == 32)
        {
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalBreachL32.SetActive(true);
                SignalFollowL32.SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalBreachL32.SetActive(false);
                SignalFollowL32.SetActive(true);
            }
        }
        /////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////
        else { }
        // The same rule for two-signal levels: the Halo tag drives index 0 of the level's arrays
        // and Halo1 drives index 1. This chain is separate from the one above, but the level IDs
        // do not overlap, so at most one block runs per frame.
        if (PlayerPrefs.GetInt("LevelID") == 9)
        {
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL9[0].SetActive(true);
                SignalsFollowL9[0].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL9[0].SetActive(false);
                SignalsFollowL9[0].SetActive(true);
            }

            if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL9[1].SetActive(true);
                SignalsFollowL9[1].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL9[1].SetActive(false);
                SignalsFollowL9[1].SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("LevelID") == 13)
        {
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL13[0].SetActive(true);
                SignalsFollowL13[0].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL13[0].SetActive(false);
                SignalsFollowL13[0].SetActive(true);
            }

            if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL13[1].SetActive(true);
                SignalsFollowL13[1].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL13[1].SetActive(false);
                SignalsFollowL13[1].SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("LevelID") == 20)
        {
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL20[0].SetActive(true);
                SignalsFollowL20[0].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL20[0].SetActive(false);
                SignalsFollowL20[0].SetActive(true);
            }

            if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL20[1].SetActive(true);
                SignalsFollowL20[1].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL20[1].SetActive(false);
                SignalsFollowL20[1].SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("LevelID") == 26)
        {
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL26[0].SetActive(true);
                SignalsFollowL26[0].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL26[0].SetActive(false);
                SignalsFollowL26[0].SetActive(true);
            }

            if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL26[1].SetActive(true);
                SignalsFollowL26[1].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL26[1].SetActive(false);
                SignalsFollowL26[1].SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("LevelID") == 33)
        {
            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL33[0].SetActive(true);
                SignalsFollowL33[0].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL33[0].SetActive(false);
                SignalsFollowL33[0].SetActive(true);
            }

            if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL33[1].SetActive(true);
                SignalsFollowL33[1].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL33[1].SetActive(false);
                SignalsFollowL33[1].SetActive(true);
            }
        }
        else { }
        // Level 34 adds a third signal, read from the Halo2-tagged object into index 2.
        if (PlayerPrefs.GetInt("LevelID") == 34)
        {

            if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL34[0].SetActive(true);
                SignalsFollowL34[0].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL34[0].SetActive(false);
                SignalsFollowL34[0].SetActive(true);
            }

            if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL34[1].SetActive(true);
                SignalsFollowL34[1].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo1").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL34[1].SetActive(false);
                SignalsFollowL34[1].SetActive(true);
            }
            if (GameObject.FindGameObjectWithTag("Halo2").transform.GetChild(0).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL34[2].SetActive(true);
                SignalsFollowL34[2].SetActive(false);
            }
            else if (GameObject.FindGameObjectWithTag("Halo2").transform.GetChild(2).transform.gameObject.activeInHierarchy == true)
            {
                SignalsBreachL34[2].SetActive(false);
                SignalsFollowL34[2].SetActive(true);
            }
        }

        // policeSiren is consumed here, so one true value schedules exactly one siren. StartSiren
        // fires 3 s later and calls CallFailFunc after 9 s more. The level therefore fails about
        // 12 s of scaled time after the flag was raised.
        if (PlayerPrefs.GetInt("LevelID") == 26 && policeSiren == true)
        {
            Invoke("StartSiren", 3f);
            policeSiren = false;
        }
        
        // Tutorial for levels above 0, active once instructionPanel is hidden. While
        // nextBtnCounter is 0, it keeps panel 0 visible and re-arms the gear check every frame.
        // When the gear UI reaches scrollbar 0, gearDirection 0 and NGear false, panel 2 is hidden
        // and the counter jumps to 6, past every handled step.
        if (PlayerPrefs.GetInt("LevelID") > 0 && instructionPanel.activeInHierarchy == false)
        {
            if (nextBtnCounter == 0)
            {
                PanelsOfTutorial[0].SetActive(true);
                gearChangerForTut = true;
            }
            if (scroll_bar.GetComponent<Scrollbar>().value == 0 && gear_Box.GetComponent<RCC_UIDashboardButton>().gearDirection == 0 &&
            player.GetComponent<RCC_CarControllerV3>().NGear == false && gearChangerForTut == true)
            {
                PanelsOfTutorial[2].SetActive(false);
                gearChangerForTut = false;
                nextBtnCounter = 6;
            }
            // Counter 1, set by the Next button, swaps panel 0 for panel 2. The gear check stays
            // armed from the frames where the counter was 0 until it passes.
            if (nextBtnCounter == 1)
            {
                PanelsOfTutorial[0].SetActive(false);

                PanelsOfTutorial[2].SetActive(true);
            }
        }
		// Level-0 tutorial, which runs until step 6 sets TutorialKey to 1. Steps advance either
		// here or in NextBtnOfTutorial. Each branch repeats the same SetActive calls every frame
		// while the counter stays put, which has no further effect.
		if (PlayerPrefs.GetInt("LevelID") == 0 && PlayerPrefs.GetInt ("TutorialKey") == 0) {
			print ("Check Inside");
			// Passing the gear check jumps the counter to 3, so the step-3 branch then hides panel
			// 2 and shows panel 3. Only the step-2 branch arms this check, and that branch runs
			// after seat_Belt sets the counter to 2.
			if (scroll_bar.GetComponent<Scrollbar> ().value == 0 && gear_Box.GetComponent<RCC_UIDashboardButton> ().gearDirection == 0 &&
			    player.GetComponent<RCC_CarControllerV3> ().NGear == false && gearChangerForTut == true) {
				nextBtnCounter = 3;
				gearChangerForTut = false;
				print ("Next Button Counter " + nextBtnCounter);
			}
			// Step 1 is the only branch that sets tutBool from false, which opens the later steps.
			// Example: pressing Next at 0 gives 1, and this branch hides panel 0, shows panel 1
			// and sets tutBool.
			if (nextBtnCounter == 1) {
				print ("Next Button Counter " + nextBtnCounter);
				PanelsOfTutorial [nextBtnCounter - 1].SetActive (false);
				PanelsOfTutorial [nextBtnCounter].SetActive (true);
				tutBool = true;
			}
			// Step 2 is reached through seat_Belt. It shows panel 2 and arms the gear check above.
			if (nextBtnCounter == 2 && tutBool == true) {
				print ("Next Button Counter " + nextBtnCounter);
				PanelsOfTutorial [nextBtnCounter - 1].SetActive (false);
				PanelsOfTutorial [nextBtnCounter].SetActive (true);
				gearChangerForTut = true;
				tutBool = true;
			}
			if (nextBtnCounter == 3 && tutBool == true) {			
				print ("Next Button Counter " + nextBtnCounter);
				PanelsOfTutorial [nextBtnCounter - 1].SetActive (false);				
				PanelsOfTutorial [nextBtnCounter].SetActive (true);
				tutBool = true;
			}
			if (nextBtnCounter == 4 && tutBool == true) {
				print ("Next Button Counter " + nextBtnCounter);
				PanelsOfTutorial [nextBtnCounter - 1].SetActive (false);				
				PanelsOfTutorial [nextBtnCounter].SetActive (true);
				tutBool = true;
			}
			if (nextBtnCounter == 5 && tutBool == true) {
				print ("Next Button Counter " + nextBtnCounter);
				PanelsOfTutorial [nextBtnCounter - 1].SetActive (false);				
				PanelsOfTutorial [nextBtnCounter].SetActive (true);
				tutBool = true;
			}
			// The final step hides panel 5 and stores TutorialKey as 1. From the next frame, this
			// whole block stops running for the rest of the scene.
			if (nextBtnCounter == 6 && tutBool == true) {
				print ("Next Button Counter " + nextBtnCounter);
				PanelsOfTutorial [nextBtnCounter - 1].SetActive (false);
				PlayerPrefs.SetInt ("TutorialKey", 1);
			}
		}
            
	}


    /// <summary>
    /// UI hook that only forwards to the ad wrapper.
    /// </summary>
    public void ShowAds()
    {
		ads.showInterstitialAd ();
    }


    /// <summary>
    /// Cycles through four quality presets. counter goes 1, 2, 3, 4 and maps to quality levels 0,
    /// 2, 3 and 5; at 4 it resets to 0. Five presses therefore give 0, 2, 3, 5 and then 0 again.
    /// Those indices must exist in the project's quality settings list.
    /// </summary>
    public void QualityChangeOption()
    {
        counter++;
        print("Counter Outside " + counter);
        if (counter == 1)
        {

            QualitySettings.SetQualityLevel(0);
            print("Counter Inside" + counter);
        }
        else if (counter == 2)
        {
            QualitySettings.SetQualityLevel(2);

            print("Counter Inside" + counter);
        }
        else if (counter == 3)
        {
            QualitySettings.SetQualityLevel(3);
            print("Counter Inside" + counter);
        }
        else if (counter == 4)
        {
            QualitySettings.SetQualityLevel(5);
            print("Counter Inside" + counter);
            counter = 0;
        }
    }

	/// <summary>
	/// Close handler for the level info panel. The panel is found by name, and GameObject.Find only
	/// returns active objects, so it must be showing. Time is set back to normal in case it was
	/// slowed.
	/// </summary>
	public void tutorialCrossFunction()
	{
		GameObject.Find("Level Info Panel").SetActive (false);
		Time.timeScale = 1;
		// Level 0 closes the instruction panel and re-enables the joystick and interact images
		// that Start hid. Other levels show the driving controls instead.
		if (PlayerPrefs.GetInt ("LevelID") == 0) {
			print ("Inside");
			instructionPanel.SetActive (false);
			GameObject.Find ("MoveJoystick").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Interact").GetComponent<Image> ().enabled = true;

		} else {
			controlsPanel.SetActive (true);
		}
	}

    /// <summary>
    /// Tutorial Next button. The counter is incremented first, so a press at step k hides panel k
    /// and shows panel k+1; for example 2 becomes 3, hiding panel 2 and showing panel 3. Step 6
    /// only hides panel 5, and values above 6 change nothing. Update applies the same transitions,
    /// so either path leaves the panels in the same state.
    /// </summary>
    public void NextBtnOfTutorial()
    {
        nextBtnCounter++;
        if (nextBtnCounter == 1)
        {
            PanelsOfTutorial[nextBtnCounter - 1].SetActive(false);
            PanelsOfTutorial[nextBtnCounter].SetActive(true);

        }
        else if (nextBtnCounter == 2)
        {
            PanelsOfTutorial[nextBtnCounter - 1].SetActive(false);
            PanelsOfTutorial[nextBtnCounter].SetActive(true);

        }
        else if (nextBtnCounter == 3)
        {
            PanelsOfTutorial[nextBtnCounter - 1].SetActive(false);

            PanelsOfTutorial[nextBtnCounter].SetActive(true);

        }
        else if (nextBtnCounter == 4)
        {
            PanelsOfTutorial[nextBtnCounter - 1].SetActive(false);
            PanelsOfTutorial[nextBtnCounter].SetActive(true);

        }
        else if (nextBtnCounter == 5)
        {
            PanelsOfTutorial[nextBtnCounter - 1].SetActive(false);
            PanelsOfTutorial[nextBtnCounter].SetActive(true);

        }
        else if (nextBtnCounter == 6)
        {
            PanelsOfTutorial[nextBtnCounter - 1].SetActive(false);
        }
    }
    /// <summary>
    /// Level-complete handler. The clear panel appears at once, and time is frozen 1.5 s of scaled
    /// time later.
    /// </summary>
    public void clear_Function()
    {
        ClearPanel.SetActive(true);
        controlsPanel.SetActive(false);
        Invoke("SetTimeScaleZero", 1.5f);
    }

    /// <summary>
    /// Level-failed handler. It is called directly and by CallFailFunc after the level-26 siren.
    /// Time is frozen 3 s after the fail panel appears.
    /// </summary>
    public void fail_Function()
    {
        controlsPanel.SetActive(false);
        FailedPanel.SetActive(true);
        Invoke("SetTimeScaleZero", 3f);
    }

    /// <summary>
    /// At a scale of 0.0001, one real second advances the game by a tenth of a millisecond. Play
    /// stops for practical purposes while the scale stays above zero. The interstitial is shown at
    /// the same moment.
    /// </summary>
    public void SetTimeScaleZero()
    {
        Time.timeScale = 0.0001f;


        ads.showInterstitialAd();

    }

	/// <summary>
	/// Returns to the Menu scene. Time.timeScale is restored right after the async load starts, so
	/// the frozen state from a pause or end panel does not linger.
	/// </summary>
	public void menu_Function()
	{
		click.Play ();
		ads.showInterstitialAd();
		loadingPanel.SetActive (true);
		Application.LoadLevelAsync ("Menu");
		Time.timeScale = 1;


	}

    /// <summary>
    /// Clears isKinematic on the first object tagged Player so physics moves its Rigidbody again,
    /// then swaps the info panel for the controls.
    /// </summary>
    public void closePanel()
    {        
            GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = false;
            controlsPanel.SetActive(true);
            infoTutPanel.SetActive(false);        
    }

    /// <summary>
    /// Reloads the Game scene with the same LevelID, so Awake and inIt rebuild the same level from
    /// the stored preferences.
    /// </summary>
    public void restart_Function()
    {
		click.Play ();

		ads.showInterstitialAd();
		loadingPanel.SetActive (true);
		Application.LoadLevelAsync ("Game");
		Time.timeScale = 1;


	}

    /// <summary>
    /// Shows the pause panel at once but freezes time only after 1 s through SetTimeScale0. If
    /// resume_Function comes first, it cancels that call.
    /// </summary>
    public void pause_Function()
    {
		click.Play ();
        controlsPanel.SetActive(false);
        PausePanel.SetActive(true);
        Invoke("SetTimeScale0", 1f);

		ads.showInterstitialAd();
    }

	public void hornPlay()
	{
		plyHorn.Play ();
	}

    /// <summary>
    /// CancelInvoke removes a pending SetTimeScale0 from pause_Function, so resuming within the 1 s
    /// window does not freeze the game afterwards. timeScale is then set to 1 either way.
    /// </summary>
    public void resume_Function()
    {
		click.Play ();
         controlsPanel.SetActive(true);

        PausePanel.SetActive(false);

        CancelInvoke("SetTimeScale0");
        Time.timeScale = 1;
    }

    /// <summary>
    /// Skip button. The level only advances if the rewarded video finishes, which
    /// HandleShowResultForSkipLevel checks.
    /// </summary>
    public void skip_Function()
	{
		click.Play ();
		print("Watch Video");
		showRewardVideoAdForSkipLevel ();
    }

	//Advertisment for reward Ad Video
	public void showRewardVideoAdForSkipLevel() {
		// Shows the Unity Ads placement named rewardedVideo and routes its result to
		// HandleShowResultForSkipLevel.
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResultForSkipLevel;
		Advertisement.Show ("rewardedVideo", options);
	}

	/// <summary>
	/// Only ShowResult.Finished grants the skip: it adds one to LevelID and reloads the Game scene,
	/// whose Awake then builds the next level. Skipped and Failed only log and leave the current
	/// level running.
	/// </summary>
	private void HandleShowResultForSkipLevel(ShowResult result) {

		if (result == ShowResult.Finished) {

			loadingPanel.SetActive (true);
			PlayerPrefs.SetInt ("LevelID", (PlayerPrefs.GetInt ("LevelID") + 1));

			Application.LoadLevelAsync ("Game");

		} else if (result == ShowResult.Skipped) {
			Debug.LogWarning("Video was skipped - Do NOT reward the player");

		} else if (result == ShowResult.Failed) {
			Debug.LogError("Video failed to show");

		}
	}

    /// <summary>
    /// Advances the same way a finished skip video does: LevelID plus one, then reload the Game
    /// scene. Example: finishing level 9 stores 10, and inIt then uses Levels[10] and
    /// SpawnPoints[10].
    /// </summary>
    public void next()
    {
		click.Play ();
		loadingPanel.SetActive (true);
		PlayerPrefs.SetInt ("LevelID", (PlayerPrefs.GetInt ("LevelID") + 1));		
		Application.LoadLevelAsync ("Game");

		ads.showInterstitialAd();
    }

    /// <summary>
    /// Update schedules this 1.5 s after the level-0 vehicle entry. It acts on the first
    /// RCC_CarControllerV3 found in the scene.
    /// </summary>
    void EngineOff()
    {
		FindObjectOfType<RCC_CarControllerV3> ().engineRunning = false;
    }

	/// <summary>
	/// Seat-belt button. Setting nextBtnCounter to 2 moves the level-0 tutorial to its seat-belt
	/// step on the next Update, whatever the current step. It then toggles the static
	/// PlayerController.seatBelt flag and gives the SeatBelt button image the matching sprite.
	/// </summary>
	public void seat_Belt()
	{
		nextBtnCounter = 2;
		if (PlayerController.seatBelt == false) {
			PlayerController.seatBelt = true;

			GameObject.Find ("SeatBelt").GetComponent<Image> ().sprite = beltOn;
		}else if(PlayerController.seatBelt == true)
		{
			PlayerController.seatBelt = false;

			GameObject.Find ("SeatBelt").GetComponent<Image> ().sprite = beltOff;
		}
		else{
		}
	}

	/// <summary>
	/// Builds the level chosen by LevelID. Each branch spawns CarsPrefabs[SetCar] at
	/// SpawnPoints[LevelID], activates Levels[LevelID] and assigns the new car to player. An ID
	/// outside 0 to 39 matches no branch, so no car is spawned and no level is activated.
	/// </summary>
	private void inIt()
	{
        // Level 0 keeps the enter/exit manager, hides the object named PanelTut, and gives the car
        // BCG_EnterExitVehicle and TrafficSignsTutorial instead of TutorialController.
        if (PlayerPrefs.GetInt("LevelID") == 0)
        {
            GameObject.Find("PanelTut").SetActive(false);

            // The SetCar preference picks the prefab, so it must be a valid index into
            // CarsPrefabs.
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[0].transform.position, SpawnPoints[0].transform.rotation);
            player.AddComponent<BCG_EnterExitVehicle>();
            player.AddComponent<TrafficSignsTutorial>();

            Levels[0].SetActive(true);
            instructionPanel.SetActive (true);

        }
		else if (PlayerPrefs.GetInt("LevelID") == 1)
        {            

            // Levels 1 to 39 share one pattern. Each disables the object named
            // _BCGEnterExitManager, writes its instructions into the Text on child 0 of
            // instructionPanel, shows that panel and adds TutorialController to the car. The
            // manager and MainCamera are found by name or tag, so they must be active when this
            // runs.
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[1].transform.position, SpawnPoints[1].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);

            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Lets Start Driving Test for you.\n\nOn your way, you will come across different traffic signs you are suppose to follow them.\n\nOn following Signs you will get reward and be penalised on not following.";
            instructionPanel.SetActive(true);
            Levels[1].SetActive(true);

            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();

        }
        else if (PlayerPrefs.GetInt("LevelID") == 2)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[2].transform.position, SpawnPoints[2].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Welcome back.\n\nDon't drive in the 'Wrong Lane' and follow the 'Yield' sign.";
            instructionPanel.SetActive(true);
            Levels[2].SetActive(true);
            // Levels 2, 4 and 8 also show controlsPanel here, but Start hides it again after
            // Awake.
            controlsPanel.SetActive(true);

            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            // AddComponent returns a component that is already enabled, so setting enabled here
            // gives the same result as the plain AddComponent used from level 20 on.
            player.AddComponent<TutorialController>().enabled = true;

        }
        else if (PlayerPrefs.GetInt("LevelID") == 3)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[3].transform.position, SpawnPoints[3].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Take a journey and follow the rules in your way.\n\nDon't 'Breach' the 'Red' signal on your way.";
            instructionPanel.SetActive(true);
            Levels[3].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;

        }
        else if (PlayerPrefs.GetInt("LevelID") == 4)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[4].transform.position, SpawnPoints[4].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Follow the rules on your way and park the vehicle.\n\nDon't park the vehicle at 'Disabled Parking'.";
            instructionPanel.SetActive(true);
            Levels[4].SetActive(true);
            controlsPanel.SetActive(true);

            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;

        }
        else if (PlayerPrefs.GetInt("LevelID") == 5)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[5].transform.position, SpawnPoints[5].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Reach at the destination by following the indications arrow.\n\nRemember that 'Stay in your Lane.'";
            instructionPanel.SetActive(true);
            Levels[5].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 6)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[6].transform.position, SpawnPoints[6].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Let the 'Padestrians cross the road first'(if any) than proceed.";
            instructionPanel.SetActive(true);
            Levels[6].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 7)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[7].transform.position, SpawnPoints[7].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);

            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Stay in your Lane and drive carefully.\n\nFollow all the rules on your way.";
            instructionPanel.SetActive(true);
            Levels[7].SetActive(true);

            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);

            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 8)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[8].transform.position, SpawnPoints[8].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "It's Parallel Parking time.\n\nPark the car carefully.";
            instructionPanel.SetActive(true);
            Levels[8].SetActive(true);
            controlsPanel.SetActive(true);

            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 9)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[9].transform.position, SpawnPoints[9].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Take a drive and follow all the rules.\n\nPark accurately at the destination.";
            instructionPanel.SetActive(true);
            Levels[9].SetActive(true);

            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 10)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[10].transform.position, SpawnPoints[10].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Don't go where road is closed.\n\nFollow the diversion route.";
            instructionPanel.SetActive(true);
            Levels[10].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 11)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[11].transform.position, SpawnPoints[11].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Its time to check your 'Speed'\n\nDon't go too fast.\n\nReduce speed according to road signs.";

            instructionPanel.SetActive(true);
            Levels[11].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 12)
       {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[12].transform.position, SpawnPoints[12].transform.rotation);
            
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Its 'L-Driving' test\n\nDrive through L and park the car without hitting.";

            instructionPanel.SetActive(true);
            Levels[12].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 13)
       {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[13].transform.position, SpawnPoints[13].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Normal driving skills test.\n\nFollow complete rules";
            instructionPanel.SetActive(true);
            Levels[13].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 14)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[14].transform.position, SpawnPoints[14].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "This is the Test of your skills before careful things are getting hard.\n\nFollow all the rules.";
            instructionPanel.SetActive(true);
            Levels[14].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
			player.AddComponent<TutorialController>().enabled = true;
        }
		else if (PlayerPrefs.GetInt("LevelID") == 15)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[15].transform.position, SpawnPoints[15].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Take a journey and follow the rules in your way.\n\nDon't 'Breach' the 'Red' signal on your way.";
            instructionPanel.SetActive(true);
            Levels[15].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
		else if (PlayerPrefs.GetInt("LevelID") == 16)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[16].transform.position, SpawnPoints[16].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "'S-Drive' test\n\nDrive in 'S-Direction' and park at the end without damaging your car.";
            instructionPanel.SetActive(true);
            Levels[16].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
		else if (PlayerPrefs.GetInt("LevelID") == 17)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[17].transform.position, SpawnPoints[17].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Reverse drive in 'L-Shape' without hitting car.";
            instructionPanel.SetActive(true);
            Levels[17].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 18)
        {
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[18].transform.position, SpawnPoints[18].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Simple drive your car to the destination.\n\nMake sure all rules should be followed.";
            instructionPanel.SetActive(true);
            Levels[18].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 19)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[19].transform.position, SpawnPoints[19].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "It's time for Reverse Parking.\n\nBecareful and park accurately.";
            instructionPanel.SetActive(true);
            Levels[19].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>().enabled = true;
        }
        else if (PlayerPrefs.GetInt("LevelID") == 20)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[20].transform.position, SpawnPoints[20].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Take a drive and follow all the rules.\n\nPark accurately at the destination.";
            instructionPanel.SetActive(true);
            Levels[20].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 21)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[21].transform.position, SpawnPoints[21].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Reverse Drive in S-Shape and park safely.";
            instructionPanel.SetActive(true);
            Levels[21].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 22)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[22].transform.position, SpawnPoints[22].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "You will come across 'Roundabouts' on your way while driving.\n\nFollow the 'Roundabouts' and other rules.";
            instructionPanel.SetActive(true);
            Levels[22].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 23)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[23].transform.position, SpawnPoints[23].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Find the Parking spot and park the car.\n\nDon't park at where you find 'No Parking' sign board.";
            instructionPanel.SetActive(true);
            Levels[23].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 24)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[24].transform.position, SpawnPoints[24].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Take a long drive and 'stay in your lane'.\n\nFollow all the rules.";
            instructionPanel.SetActive(true);
            Levels[24].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 25)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[25].transform.position, SpawnPoints[25].transform.rotation);

            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Maintain your speed in 'School Area.\n\nDon't exeed mentioned limit.";
            instructionPanel.SetActive(true);
            Levels[25].SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 26)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[26].transform.position, SpawnPoints[26].transform.rotation);
            // From level 26 on, the level root is activated before the enter/exit manager is
            // disabled. The two steps touch different objects.
            Levels[26].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Don't Breach the Signals otherwise you will get caught by the police.\n\nFollow all the rules.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 27)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[27].transform.position, SpawnPoints[27].transform.rotation);
            Levels[27].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Difficult parking condition.\n\nPark car accurately without damaging your car.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 28)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[28].transform.position, SpawnPoints[28].transform.rotation);
            Levels[28].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Brace yourself for another 'Test'\n\nFollow all the rules.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 29)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[29].transform.position, SpawnPoints[29].transform.rotation);
            Levels[29].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Simple drive and follow all the rules.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 30)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[30].transform.position, SpawnPoints[30].transform.rotation);
            Levels[30].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Becarefull while driving in 'Hospital Are'.\n\nMain the speed mentioned.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 31)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[31].transform.position, SpawnPoints[31].transform.rotation);
            Levels[31].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Careful driving test.\n\nUse indicators and follow all the rules.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 32)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[32].transform.position, SpawnPoints[32].transform.rotation);
            Levels[32].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Don't breach the 'Traffic Signals'\n\nFollow all the traffic signs.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 33)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[33].transform.position, SpawnPoints[33].transform.rotation);
            Levels[33].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Take a long drive and 'stay in your lane'.\n\nFollow all the rules.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 34)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[34].transform.position, SpawnPoints[34].transform.rotation);
            Levels[34].SetActive(true);
            // After spawning, level 34 re-points player at the first object tagged Player.
            // TutorialController goes onto that object, and Start and Update read NGear from it as
            // well.
            player = GameObject.FindGameObjectWithTag("Player");
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 35)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[35].transform.position, SpawnPoints[35].transform.rotation);
            Levels[35].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Its a 'Street Drive'.\n\nFollow the complete traffic rules.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 36)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[36].transform.position, SpawnPoints[36].transform.rotation);
            Levels[36].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Take round trip. Stay in your lane.\n\nFollow all the rules. Becarefull.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 37)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[37].transform.position, SpawnPoints[37].transform.rotation);
            Levels[37].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Don't go where road is closed.\n\nFollow the diversion route.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 38)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[38].transform.position, SpawnPoints[38].transform.rotation);
            Levels[38].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "Its time to test your driving skills.\n\nFollow complete set of rules.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 39)
        {
            print("Level id " + PlayerPrefs.GetInt("LevelID"));
            player = Instantiate(CarsPrefabs[PlayerPrefs.GetInt("SetCar")], SpawnPoints[39].transform.position, SpawnPoints[39].transform.rotation);
            Levels[39].SetActive(true);
            GameObject.Find("_BCGEnterExitManager").SetActive(false);
            instructionPanel.transform.GetChild(0).GetComponent<Text>().text = "It's a final test for you.\n\nFollow complete rules.\n\nIf You pass you will be issued 'License'.";
            instructionPanel.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").SetActive(true);
            player.AddComponent<TutorialController>();
        }
    }

    /// <summary>
    /// Update starts this on level 26. It enables the AudioSource on the object named Siren and
    /// schedules the failure 9 s later.
    /// </summary>
    void StartSiren()
    {
        Debug.Log("Start the Police Siren and it should be getting nearer");
        GameObject.Find("Siren").GetComponent<AudioSource>().enabled = true;

        Invoke("CallFailFunc", 9f);
    }

    /// <summary>
    /// Stops the siren sound before running the normal failure path.
    /// </summary>
    void CallFailFunc()
    {
        GameObject.Find("Siren").GetComponent<AudioSource>().enabled = false;
        fail_Function();
    }

    /// <summary>
    /// Sets the engine button image, found by its full name with the slash. GameObject.Find treats
    /// a slash as a hierarchy path separator, so this looks for an object named Kill Engine Button
    /// under a parent named Start.
    /// </summary>
    public void changeToEngineOnSprite()
    {
        GameObject.Find("Start/Kill Engine Button").GetComponent<Image>().sprite = engineStart;
    }

    /// <summary>
    /// Also makes the button non-interactable. After the off sprite is shown, the button ignores
    /// presses until something re-enables it.
    /// </summary>
    public void changeToEngineOffSprite()
    {
        GameObject.Find("Start/Kill Engine Button").GetComponent<Image>().sprite = engineOff;
        GameObject.Find("Start/Kill Engine Button").GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// Target of the delayed call in pause_Function. Unlike SetTimeScaleZero, it shows no ad.
    /// </summary>
    public void SetTimeScale0()
    {
        Time.timeScale = 0.0001f;
    }

    /// <summary>
    /// Shows the mirror image and the third child of the object named Mirrors, and swaps the on
    /// button for the off button.
    /// </summary>
    public void MirrorOn()
    {
        ImgMirror.SetActive (true);
        MirrorBtnOff.SetActive (true);
        MirrorBtnOn.SetActive (false);
       GameObject.Find("Mirrors").transform.GetChild (2).transform.gameObject.SetActive (true);
    }
    /// <summary>
    /// Exact reverse of MirrorOn: it hides the image and the third child of Mirrors and swaps the
    /// buttons back.
    /// </summary>
    public void Mirroroff()
    {
        ImgMirror.SetActive (false);
        MirrorBtnOff.SetActive (false);
        MirrorBtnOn.SetActive (true);
        GameObject.Find ("Mirrors").transform.GetChild (2).transform.gameObject.SetActive (false);
    }
}
