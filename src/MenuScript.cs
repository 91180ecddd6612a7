using UnityEngine;
using UnityEngine.UI;
using Jalronor;
using System;
using UnityEngine.Advertisements;

/// <summary>
/// This class assigns none of its public references, so every panel, button, array and audio source
/// must be supplied from the scene; the handler that first touches a missing one throws a null
/// reference exception.
/// </summary>
public class MenuScript : MonoBehaviour
{
    /// <summary>
    /// The active state of these panels is the navigation state: back_OR_exit picks which screen to
    /// leave by testing activeInHierarchy on them in a fixed priority order.
    /// </summary>
    public GameObject MenuPanel;
    public GameObject OptionsPanel;
    public GameObject GiftPanel;
    public GameObject GaragePanel;
    public GameObject ModeSelectionPanel;

    /// <summary>
    /// Only one tier panel is expected to be active at a time; rightForLevels and leftForLevels
    /// test Beginner first, then Skilled, and treat every other case as the pro tier.
    /// </summary>
    public GameObject BeginnerLevelsPanel;
    public GameObject SkilledLevelsPanel;
    public GameObject ProLevelsPanel;
    public GameObject LoadingPanel;

    /// <summary>
    /// Pages of the beginner tier, shown one at a time according to levelPage, which runs from 0 to
    /// 2 here.
    /// </summary>
    public GameObject beginerPanel1;
    public GameObject beginerPanel2;
    public GameObject beginerPanel3;

    /// <summary>
    /// Pages of the skilled tier, paged the same way as the beginner pages, with levelPage from 0
    /// to 2.
    /// </summary>
    public GameObject skillPanel1;
    public GameObject skillPanel2;
    public GameObject skillPanel3;

    /// <summary>
    /// The pro tier has only two pages, so levelPage is clamped to 0 and 1 while it is shown.
    /// </summary>
    public GameObject proPanel1;
    public GameObject proPanel2;


    /// <summary>
    /// The category button that is not interactable marks the current garage category; RightBtn,
    /// LeftBtn and BuyCarFunction check regular first, then special, then heavy, and act on the
    /// first one found disabled.
    /// </summary>
    public Button specialBtn;
    public Button regularBtn;
    public Button heavyBtn;
    /// <summary>
    /// Exactly one of select and buy is shown at a time: select when the displayed car is owned,
    /// buy when it is not.
    /// </summary>
    public Button selectCarBtn;
    public Button buyCarBtn;


    /// <summary>
    /// Control-mode buttons that work like a radio group: the chosen one is made non-interactable
    /// and the other two interactable again.
    /// </summary>
    public Button NaviBtn;
    public Button TiltBtn;
    public Button SteerBtn;
    /// <summary>
    /// Shown over the displayed car while its ownership key in PlayerPrefs reads 0.
    /// </summary>
    public GameObject Lockimage;
    /// <summary>
    /// Update activates exactly one of these three bars each frame, chosen from the stored LevelID.
    /// </summary>
    public GameObject beginnerTopBar;
    public GameObject skilledTopBar;
    public GameObject proTopBar;

    /// <summary>
    /// Quality buttons in the same radio pattern as the control buttons; each handler disables its
    /// own button and applies a fixed quality index.
    /// </summary>
    public Button LowQualityBtn;
    public Button MediumQualityBtn;
    public Button HighQualityBtn;
    public Button UltraHighQualityBtn;

    //Setting Panel Buttons
    public Button MusicBtn;
    public Button SoundBtn;
    /// <summary>
    /// Each download button is hidden once its package reward has been granted, both in Start from
    /// the saved flag and in Update right after the grant.
    /// </summary>
    public Button parkDownloadBtn;
    public Button offroadDownloadBtn;
    public Button constrDownloadBtn;
    /// <summary>
    /// MusicOnOff and SoundOnOff put the "on" sprite on the button when the sound is switched off
    /// and the "off" sprite when it is switched on.
    /// </summary>
    public Sprite soundOn, soundOff, musicOn, musicOff;

    /// <summary>
    /// Update reads day and sunny every frame and stores 1 when a toggle is on and 0 when it is
    /// off.
    /// </summary>
    public Toggle day;
    public Toggle night;
    public Toggle rain;
    public Toggle sunny;

    /// <summary>
    /// priceText is both the price label and the price source for BuyCarFunction, which parses it
    /// back to an int, so browsing must keep this text in step with the displayed car.
    /// </summary>
    public Text cashText;
    public Text priceText;
    /// <summary>
    /// Compared for exact equality with each installed package name in checkPackageAppIsPresent; an
    /// empty or wrong identifier simply never matches and no reward is given.
    /// </summary>
    public string parkingIdentifier;
    public string ConstructionIdentifier;
    public string OffroadIdentifier;
    /// <summary>
    /// Every displayed car is instantiated at this object's position and rotation.
    /// </summary>
    public GameObject CarInstantiatePoint;

    public AudioSource click;
    public AudioSource bgMusic;

    public adsJD ads;

    /// <summary>
    /// The car arrays are indexed by the per-category car numbers; each prefab's name is its
    /// ownership key in PlayerPrefs, so two prefabs with the same name share one ownership flag.
    /// LockedImg and LevelsBtns are indexed in parallel in Start, so LevelsBtns must be at least as
    /// long as LockedImg.
    /// </summary>
    public GameObject[] RegularCars, SpecialCars, HeavyCars, LockedImg, LevelsBtns;
    public AudioSource sourceAudio;
    public AudioClip clickSound;

    /// <summary>
    /// The single car instance on display; every browse step destroys it and assigns the new
    /// instance, so only one car is shown at a time. Being static, it is shared by every MenuScript
    /// instance.
    /// </summary>
    public static GameObject Gari;
    /// <summary>
    /// counter is the price step inside the current category: it rises and falls with the car index
    /// and is reset to 0 on a category change. price holds the last value parsed from priceText.
    /// </summary>
    private int price, carNum, counter;
    /// <summary>
    /// Current index into RegularCars, SpecialCars and HeavyCars; only the index of the active
    /// category moves while browsing.
    /// </summary>
    int regularCarNum = 0, specialCarNum = 0, heavyCarNum = 0;
    /// <summary>
    /// Current level page, shared by all three tiers; back_OR_exit resets it to 0 together with the
    /// pages so the two stay in step.
    /// </summary>
    int levelPage;
    bool park, offroad, construction;
    void Start()
    {

        // Car indexes start at the first car of each category, matching Buycars_GarageFunction,
        // which always opens on RegularCars[0].
        regularCarNum = 0; specialCarNum = 0; heavyCarNum = 0;

        // Stops the screen from dimming or sleeping while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        ads.requestInterstitialAd();
        ads.showBannerAd();
        print(PlayerPrefs.GetInt("LevelID"));
        // Invoke looks the method up by its string name, so renaming PlayTransition silently stops
        // this delayed call; after 0.5 seconds it plays the AudioSource on the object named "Main
        // Camera".
        Invoke("PlayTransition", 0.5f);
        park = false;
        offroad = false;
        construction = false;
        park = false;
        // Clears the flag so Update does not scan installed packages until one of the three
        // download handlers sets it again.
        JalronorStatic.CheckAppInstall = false;
        // The first car of each category is marked as owned (1), so it never shows the lock or the
        // buy button.
        PlayerPrefs.SetInt(HeavyCars[0].name, 1);
        PlayerPrefs.SetInt(SpecialCars[0].name, 1);
        PlayerPrefs.SetInt(RegularCars[0].name, 1);
        // A reward granted in an earlier session keeps its download button hidden from the start
        // of this one.
        if (PlayerPrefs.GetInt("Parking")==1)
        {
            parkDownloadBtn.transform.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Offroad") == 1)
        {
            offroadDownloadBtn.transform.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Constr") == 1)
        {
            constrDownloadBtn.transform.gameObject.SetActive(false);
        }

        // A missing "Lock" key reads as 0, so this runs only on the first launch: it stores 1 and
        // shows every lock image.
        if (PlayerPrefs.GetInt("Lock") == 0)
        {
            print("IN Loop");
            PlayerPrefs.SetInt("Lock", 1);

            for(int i = 0; i < LockedImg.Length; i++)
            {
                LockedImg[i].SetActive(true);
            }
        }
        // Runs on every launch and decides each lock image from its own key, regardless of the
        // first-launch branch above.
        for(int j = 0; j < LockedImg.Length; j++)
        {
            // A level counts as unlocked only when "locked" plus its index holds exactly 2; a
            // missing key (0) or any other value keeps it locked. Example: "locked3" = 2 hides
            // LockedImg[3] and makes LevelsBtns[3] interactable. Buttons are only ever enabled
            // here, so a locked level's button keeps the interactable state it was given in the
            // scene.
            if (PlayerPrefs.GetInt("locked" + j) == 2)
            {
                LockedImg[j].SetActive(false);
                LevelsBtns[j].GetComponent<Button>().interactable = true;
            }
            else
            {
                LockedImg[j].SetActive(true);
            }
        }
        
        // Marks the first car of each category as owned once more after the level setup.
        PlayerPrefs.SetInt(RegularCars[0].name, 1);
        PlayerPrefs.SetInt(HeavyCars[0].name, 1);
        PlayerPrefs.SetInt(SpecialCars[0].name, 1);
    }

    void Update()
    {
        // Reading the balance every frame lets purchases and ad rewards appear on the label
        // without any explicit refresh call.
        cashText.text = PlayerPrefs.GetInt("Cash").ToString();
        // Rewritten every frame, so the stored "DayNightMode" always matches the day toggle while
        // this menu runs.
        if (day.isOn) { 
            PlayerPrefs.SetInt("DayNightMode", 1);
        }
        else {
            PlayerPrefs.SetInt("DayNightMode", 0);
        }
        
        // "WeatherSelection" follows the sunny toggle in the same way: 1 when on, 0 otherwise.
        if (sunny.isOn) { 
            PlayerPrefs.SetInt("WeatherSelection", 1);
        }
        else {
            PlayerPrefs.SetInt("WeatherSelection", 0);
        }
        // LevelID is zero-based (level_N stores N-1). Values 15 to 28 show the skilled bar, 29 and
        // above the pro bar, and anything below 15, including a missing key (0), the beginner bar.
        // Example: level_15 stores 14, which gives the beginner bar; level_16 stores 15, which
        // gives the skilled bar.
        if (PlayerPrefs.GetInt("LevelID")>=15 && PlayerPrefs.GetInt("LevelID") < 29){
            skilledTopBar.SetActive(true);
            beginnerTopBar.SetActive(false);
            proTopBar.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelID") >= 29)
        {
            skilledTopBar.SetActive(false);
            beginnerTopBar.SetActive(false);
            proTopBar.SetActive(true);
        }
        else{
            print("hai");
            skilledTopBar.SetActive(false);
            beginnerTopBar.SetActive(true);
            proTopBar.SetActive(false);
        }  
        
        // Set by parkingApp, offroadApp and constructionApp, and cleared by Start and
        // back_OR_exit; while it is set, every frame enumerates the installed packages up to three
        // times through Android calls.
        if (JalronorStatic.CheckAppInstall)
        {

            // The reward is granted at most once: it requires "Parking" to be 0 and then stores 1,
            // so later frames skip it. Example: cash 1000 becomes 8000 on the first frame the
            // package is detected.
            if (checkPackageAppIsPresent(parkingIdentifier)&&PlayerPrefs.GetInt("Parking")==0) {
               
                print("for isntall app1");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 7000);
                PlayerPrefs.SetInt("Parking", 1);
                park = false;
                parkDownloadBtn.transform.gameObject.SetActive(false);
            }
            else
            {
               
                // Also reached when the package is present but its reward was already granted,
                // since both conditions share this one else branch.
                print("Not Installed");
            }
            // Same one-time grant for the second package, worth 5000 and guarded by "Offroad".
            if (checkPackageAppIsPresent(OffroadIdentifier)&&PlayerPrefs.GetInt("Offroad") == 0)
            {

                print("for isntall app1");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 5000);
                PlayerPrefs.SetInt("Offroad", 1);
                offroad= false;
                offroadDownloadBtn.transform.gameObject.SetActive(false);
            }
            else
            {
                
                print("Not Installed");
            }
            // Same one-time grant for the third package, worth 6000 and guarded by "Constr".
            if (checkPackageAppIsPresent(ConstructionIdentifier) && PlayerPrefs.GetInt("Constr") == 0)
            {

                print("for isntall app1");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 6000);
                PlayerPrefs.SetInt("Constr", 1);
                construction = false;
                constrDownloadBtn.transform.gameObject.SetActive(false);
            }
            else
            {
                
                print("Not Installed");
            }

        }
    }

    /// <summary>
    /// Confirms the displayed car: copies "CarSelected" into "SetCar", returns to the main menu and
    /// removes the displayed car.
    /// </summary>
    public void SelectCarFunction()
    {
        // GameObject.Find returns null when no object is named "Main Camera", and the call chain
        // then throws before anything else in this handler runs.
        GameObject.Find("Main Camera").GetComponent<CameraRotation>().enabled = false;
        ads.showInterstitialAd();

        // "CarSelected" is a global car id made of a category base (regular 0, special 8, heavy
        // 21) plus the index inside that category. Example: the third special car (specialCarNum
        // 2) gives 8 + 2 = 10, and 10 is stored in "SetCar". Only ids 0 to 24 are copied; any
        // other value leaves the previous "SetCar" unchanged.
        if (PlayerPrefs.GetInt("CarSelected") == 0)
        {
            PlayerPrefs.SetInt("SetCar", 0);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 1)
        {
            PlayerPrefs.SetInt("SetCar", 1);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 2)
        {
            PlayerPrefs.SetInt("SetCar", 2);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 3)
        {
            PlayerPrefs.SetInt("SetCar", 3);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 4)
        {
            PlayerPrefs.SetInt("SetCar", 4);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 5)
        {
            PlayerPrefs.SetInt("SetCar", 5);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 6)
        {
            PlayerPrefs.SetInt("SetCar", 6);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 7)
        {
            PlayerPrefs.SetInt("SetCar", 7);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 8)
        {
            PlayerPrefs.SetInt("SetCar", 8);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 9)
        {
            PlayerPrefs.SetInt("SetCar", 9);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 10)
        {
            PlayerPrefs.SetInt("SetCar", 10);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 11)
        {
            PlayerPrefs.SetInt("SetCar", 11);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 12)
        {
            PlayerPrefs.SetInt("SetCar", 12);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 13)
        {
            PlayerPrefs.SetInt("SetCar", 13);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 14)
        {
            PlayerPrefs.SetInt("SetCar", 14);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 15)
        {
            PlayerPrefs.SetInt("SetCar", 15);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 16)
        {
            PlayerPrefs.SetInt("SetCar", 16);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 17)
        {
            PlayerPrefs.SetInt("SetCar", 17);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 18)
        {
            PlayerPrefs.SetInt("SetCar", 18);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 19)
        {
            PlayerPrefs.SetInt("SetCar", 19);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 20)
        {
            PlayerPrefs.SetInt("SetCar", 20);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 21)
        {
            PlayerPrefs.SetInt("SetCar", 21);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 22)
        {
            PlayerPrefs.SetInt("SetCar", 22);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 23)
        {
            PlayerPrefs.SetInt("SetCar", 23);
        }
        if (PlayerPrefs.GetInt("CarSelected") == 24)
        {
            PlayerPrefs.SetInt("SetCar", 24);
        }
        // The displayed car is destroyed only after the selection is stored, because the id comes
        // from PlayerPrefs and not from the instance.
        GaragePanel.SetActive(false);
        MenuPanel.SetActive(true);
        Invoke("PlayTransition", 0.5f);
        print("car Selected having id is " + PlayerPrefs.GetInt("SetCar"));
        DestroyAllCars();
    }
    
    /// <summary>
    /// Buys the displayed car of the current category at the price shown in priceText and marks it
    /// as owned.
    /// </summary>
    public void BuyCarFunction()
    {
        GameObject.Find("Main Camera").GetComponent<CameraRotation>().enabled = false;
        playClickSound();
        // Each branch handles one category and indexes its own array with that category's car
        // number, so the category button states must match the car that is on display.
        if (!regularBtn.interactable)
        {

            // int.TryParse leaves price at 0 when priceText is not a whole number.
            int.TryParse(priceText.text, out price);
            // Only a price strictly above the balance is refused; equal cash buys the car.
            // Example: cash 5000 and price 5000 leave a balance of 0.
            if (price > PlayerPrefs.GetInt("Cash"))
            {
                print("Not Enough Amount");
            }
            else
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - price);

                buyCarBtn.transform.gameObject.SetActive(false);
                selectCarBtn.transform.gameObject.SetActive(true);
                Debug.Log("Bought");
                Lockimage.SetActive(false);
                // Storing 1 under the prefab name makes later browsing show select instead of buy
                // for this car, including in later sessions.
                PlayerPrefs.SetInt(RegularCars[regularCarNum].name, 1);

            }
        }
        else if (!specialBtn.interactable)
        {
            int.TryParse(priceText.text, out price);
            if (price > PlayerPrefs.GetInt("Cash"))
            {
                print("Not Enough Amount");
            }
            else
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - price);

                buyCarBtn.transform.gameObject.SetActive(false);
                selectCarBtn.transform.gameObject.SetActive(true);
                Debug.Log("Bought");
                Lockimage.SetActive(false);
                PlayerPrefs.SetInt(SpecialCars[specialCarNum].name, 1);
            }

        }
        else if (!heavyBtn.interactable)
        {
            int.TryParse(priceText.text, out price);
            if (price > PlayerPrefs.GetInt("Cash"))
            {
                print("Not Enough Amount");
            }
            else
            {
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - price);

                buyCarBtn.transform.gameObject.SetActive(false);
                selectCarBtn.transform.gameObject.SetActive(true);

                Debug.Log("Bought");
                Lockimage.SetActive(false);
                PlayerPrefs.SetInt(HeavyCars[heavyCarNum].name, 1);
            }
        }
    }
    /// <summary>
    /// Called only through Invoke by its string name, which is why it can stay private.
    /// </summary>
    private void PlayTransition()
    {
        GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Plays the click AudioSource and also the one-shot click clip through playClickSound.
    /// </summary>
    public void Play_btn()
    {
        click.Play();
        playClickSound();
    }

    /// <summary>
    /// Acts as back for whichever screen is open and as quit from the main menu; the first matching
    /// condition wins, so the order of these checks sets priority.
    /// </summary>
    public void back_OR_exit()
    {

        // Any back press stops the per-frame package polling in Update.
        JalronorStatic.CheckAppInstall = false;
        playClickSound();
        // Options, gift and mode selection all return straight to the main menu; any displayed car
        // is destroyed as well.
        if (OptionsPanel.activeInHierarchy || GiftPanel.activeInHierarchy || ModeSelectionPanel.activeInHierarchy)
        {
            DestroyAllCars();
            OptionsPanel.SetActive(false);
            GiftPanel.SetActive(false);
            MenuPanel.SetActive(true);
            Invoke("PlayTransition", 0.5f);
            ModeSelectionPanel.SetActive(false);
            ads.showInterstitialAd();

        }
        else if (GaragePanel.activeInHierarchy)
        {
            GaragePanel.SetActive(false);
            MenuPanel.SetActive(true);
            Invoke("PlayTransition", 0.5f);
            GameObject.Find("Main Camera").GetComponent<CameraRotation>().enabled = false;

            DestroyAllCars();
        }
        else if (BeginnerLevelsPanel.activeInHierarchy || SkilledLevelsPanel.activeInHierarchy || ProLevelsPanel.activeInHierarchy)
        {
            BeginnerLevelsPanel.SetActive(false);
            SkilledLevelsPanel.SetActive(false);
            ProLevelsPanel.SetActive(false);
            beginerPanel1.SetActive(true);
            beginerPanel2.SetActive(false);
            beginerPanel3.SetActive(false);
            skillPanel1.SetActive(true);
            skillPanel2.SetActive(false);
            skillPanel3.SetActive(false);
            proPanel1.SetActive(true);
            proPanel2.SetActive(false);
            levelPage = 0;
            ModeSelectionPanel.SetActive(true);


        }

        else
        {
            ads.showInterstitialAd();
            print("Quit");
            Application.Quit();
        }
    }


    public void GiftFunction()
    {
        playClickSound();
        GiftPanel.SetActive(true);
    }

    public void SettingsFunction()
    {
        playClickSound();
        OptionsPanel.SetActive(true);
    }

    /// <summary>
    /// Uses this class's own showRewardVideoAd, whose callback adds 500 cash, unlike
    /// WatchVideoAddCash, which goes through ads.
    /// </summary>
    public void AddCoinsFunction()
    {
        print("Show Video Add and reward player");
        showRewardVideoAd();
        playClickSound();
    }

    /// <summary>
    /// The three mode handlers differ only in which tier panel they show in place of the mode
    /// selection panel.
    /// </summary>
    public void beginnerMode()
    {
        ads.showInterstitialAd();
        BeginnerLevelsPanel.SetActive(true);
        ModeSelectionPanel.SetActive(false);
        playClickSound();
    }

    public void skilledMode()
    {
        ads.showInterstitialAd();
        SkilledLevelsPanel.SetActive(true);
        ModeSelectionPanel.SetActive(false);
        playClickSound();
    }

    public void proMode()
    {
        ads.showInterstitialAd();
        ProLevelsPanel.SetActive(true);
        ModeSelectionPanel.SetActive(false);
        playClickSound();
    }

    /// <summary>
    /// levelPage is incremented first and then clamped: beginner and skilled pages stop at 2 and
    /// pro at 1. Example: on beginner page 2 a press makes it 3, the else branch sets it back to 2,
    /// and the panels stay as they were.
    /// </summary>
    public void rightForLevels()
    {
        playClickSound();
        levelPage++;

        if (BeginnerLevelsPanel.activeInHierarchy)
        {
            if (levelPage == 1)
            {
                beginerPanel1.SetActive(false);
                beginerPanel2.SetActive(true);
                beginerPanel3.SetActive(false);
            }
            else if (levelPage == 2)
            {
                beginerPanel1.SetActive(false);
                beginerPanel2.SetActive(false);
                beginerPanel3.SetActive(true);
            }
            else
            {
                levelPage = 2;
            }
        }
        else if (SkilledLevelsPanel.activeInHierarchy)
        {
            if (levelPage == 1)
            {
                skillPanel1.SetActive(false);
                skillPanel2.SetActive(true);
                skillPanel3.SetActive(false);
            }
            else if (levelPage == 2)
            {
                skillPanel1.SetActive(false);
                skillPanel2.SetActive(false);
                skillPanel3.SetActive(true);
            }
            else
            {
                levelPage = 2;
            }
        }
        else
        {
            if (levelPage == 1)
            {
                proPanel1.SetActive(false);
                proPanel2.SetActive(true);
            }
            else
            {
                levelPage = 1;
            }
        }
    }

    /// <summary>
    /// Mirror of rightForLevels: decrement first, then clamp at 0. Example: on page 0 a press makes
    /// it -1, which is reset to 0 with the panels unchanged.
    /// </summary>
    public void leftForLevels()
    {
        playClickSound();
        levelPage--;

        if (BeginnerLevelsPanel.activeInHierarchy)
        {
            if (levelPage == 1)
            {
                beginerPanel1.SetActive(false);
                beginerPanel2.SetActive(true);
                beginerPanel3.SetActive(false);
            }
            else if (levelPage == 0)
            {
                beginerPanel1.SetActive(true);
                beginerPanel2.SetActive(false);
                beginerPanel3.SetActive(false);
            }
            else
            {
                levelPage = 0;
            }
        }
        else if (SkilledLevelsPanel.activeInHierarchy)
        {
            if (levelPage == 1)
            {
                skillPanel1.SetActive(false);
                skillPanel2.SetActive(true);
                skillPanel3.SetActive(false);
            }
            else if (levelPage == 0)
            {
                skillPanel1.SetActive(true);
                skillPanel2.SetActive(false);
                skillPanel3.SetActive(false);
            }
            else
            {
                levelPage = 0;
            }
        }
        else
        {
            if (levelPage == 0)
            {
                proPanel1.SetActive(true);
                proPanel2.SetActive(false);
            }
            else
            {
                levelPage = 0;
            }
        }

    }

    /// <summary>
    /// Opens the garage in the regular category on its first car, with the global id, index,
    /// counter and price all reset to match that car.
    /// </summary>
    public void Buycars_GarageFunction()
    {
        playClickSound();

        GaragePanel.SetActive(true);
        MenuPanel.SetActive(false);
        regularBtn.interactable = false;
        heavyBtn.interactable = true;
        specialBtn.interactable = true;

        // Instantiates without destroying first, because both exits from the garage destroy Gari
        // before leaving.
        Gari = Instantiate(RegularCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
        PlayerPrefs.SetInt("CarSelected", 0);
        carNum = 0;
        regularCarNum = 0;
        PlayerPrefs.SetInt(RegularCars[carNum].name, 1);
        selectCarBtn.transform.gameObject.SetActive(true);
        buyCarBtn.transform.gameObject.SetActive(false);
        Lockimage.SetActive(false);
        priceText.text = "0";
        counter = 0;
        // CameraRotation on "Main Camera" is enabled only while the garage is open;
        // SelectCarFunction, BuyCarFunction and back_OR_exit disable it again.
        GameObject.Find("Main Camera").GetComponent<CameraRotation>().enabled = true;

    }

    public void PlayBtnFunction()
    {
        playClickSound();
        MenuPanel.SetActive(false);
        ModeSelectionPanel.SetActive(true);
    }

    /// <summary>
    /// The index is passed unchanged to RCC_MobileButtons.SetMobileController; the three control
    /// handlers differ only in which button they disable.
    /// </summary>
    public void UiButtonFunction(int index)
    {
        playClickSound();
        NaviBtn.interactable = false;
        TiltBtn.interactable = true;
        SteerBtn.interactable = true;
        RCC_MobileButtons.SetMobileController(index);
    }

    public void TiltButtonFunction(int index)
    {
        playClickSound();
        TiltBtn.interactable = false;
        NaviBtn.interactable = true;
        SteerBtn.interactable = true;
        RCC_MobileButtons.SetMobileController(index);
    }

    public void SteeringButtonFunction(int index)
    {
        playClickSound();
        SteerBtn.interactable = false;
        NaviBtn.interactable = true;
        TiltBtn.interactable = true;
        RCC_MobileButtons.SetMobileController(index);
    }

    /// <summary>
    /// Shows the next car of the current category and updates the lock state, the global id and the
    /// price label to match it.
    /// </summary>
    public void RightBtn()
    {
        playClickSound();
        print("Right Btn Pressed");
        if (!regularBtn.interactable)
        {
            print("Inside regular interactable false");
            // At the last car nothing happens: the index, counter, id and price all stay as they
            // are.
            if (regularCarNum < (RegularCars.Length - 1))
            {
                // counter moves together with the car index, so it picks the price of the car now
                // being shown.
                counter = counter + 1;
                regularCarNum++;
                DestroyAllCars();
               Gari =  Instantiate(RegularCars[regularCarNum], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                // Adds 1 to the global id, keeping it equal to the category base plus the new
                // index.
                PlayerPrefs.SetInt("CarSelected", PlayerPrefs.GetInt("CarSelected") + 1);

                // A car that has never been bought has no key, which reads as 0 and shows the lock
                // and buy button.
                if (PlayerPrefs.GetInt(RegularCars[regularCarNum].name) == 0)
                {
                    print("Add lock image There and set it true");
                    selectCarBtn.transform.gameObject.SetActive(false);
                    buyCarBtn.transform.gameObject.SetActive(true);
                    Lockimage.SetActive(true);
                }
                else
                {
                    print("Add lock image There and set it false");
                    selectCarBtn.transform.gameObject.SetActive(true);
                    buyCarBtn.transform.gameObject.SetActive(false);
                    Lockimage.SetActive(false);
                }

                // Regular prices go up by 2500 per step. Example: from the first regular car
                // (counter 0), one press sets counter to 1 and the label to "2500". A counter
                // value outside the listed cases leaves the label unchanged.
                if (counter == 0)
                {
                    print("Set Price");
                    priceText.text = "0";
                }
                else if (counter == 1)
                {
                    print("Set Price");
                    priceText.text = "2500";
                }
                else if (counter == 2)
                {
                    print("Set Price");
                    priceText.text = "5000";
                }
                else if (counter == 3)
                {
                    print("Set Price");
                    priceText.text = "7500";
                }
                else if (counter == 4)
                {
                    print("Set Price");
                    priceText.text = "10000";
                }
                else if (counter == 5)
                {
                    print("Set Price");
                    priceText.text = "12500";
                }
                else if (counter == 5)
                {
                    print("Set Price");
                    priceText.text = "15000";
                }
                else if (counter == 6)
                {
                    print("Set Price");
                    priceText.text = "17500";
                }
                else if (counter == 7)
                {
                    print("Set Price");
                    priceText.text = "20000";
                }
                else if (counter == 8)
                {
                    print("Set Price");
                    priceText.text = "22500";
                }
                else if (counter == 9)
                {
                    counter =0;
                }
                
            }
        }
        else if (!specialBtn.interactable)
        {
            print("Inside special interactable false");
            if (specialCarNum < (SpecialCars.Length - 1))
            {
                counter = counter + 1;
                specialCarNum++;
                DestroyAllCars();
                Gari = Instantiate(SpecialCars[specialCarNum], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", PlayerPrefs.GetInt("CarSelected") + 1);
                if (PlayerPrefs.GetInt(SpecialCars[specialCarNum].name) == 0)
                {
                    print("Add lock image There and set it true");
                    selectCarBtn.transform.gameObject.SetActive(false);
                    buyCarBtn.transform.gameObject.SetActive(true);
                    Lockimage.SetActive(true);
                }
                else
                {
                    print("Add lock image There and set it false");
                    selectCarBtn.transform.gameObject.SetActive(true);
                    buyCarBtn.transform.gameObject.SetActive(false);
                    Lockimage.SetActive(false);
                }
                // Special car prices by step: 1 gives "5000", 2 gives "10000", and so on up to 12,
                // which gives "70000".
                if (counter == 0)
                {
                    print("Set Price");
                    priceText.text = "4000";
                }
                else if (counter == 1)
                {
                    print("Set Price");
                    priceText.text = "5000";
                }
                else if (counter == 2)
                {
                    print("Set Price");
                    priceText.text = "10000";
                }
                else if (counter == 3)
                {
                    print("Set Price");
                    priceText.text = "15000";
                }
                else if (counter == 4)
                {
                    print("Set Price");
                    priceText.text = "20000";
                }
                else if (counter == 5)
                {
                    print("Set Price");
                    priceText.text = "25000";
                }
                else if (counter == 5)
                {
                    print("Set Price");
                    priceText.text = "30000";
                }
                else if (counter == 6)
                {
                    print("Set Price");
                    priceText.text = "35000";
                }
                else if (counter == 7)
                {
                    print("Set Price");
                    priceText.text = "40000";
                }
                else if (counter == 8)
                {
                    print("Set Price");
                    priceText.text = "45000";
                }
                else if (counter == 9)
                {
                    print("Set Price");
                    priceText.text = "50000";
                }
                else if (counter == 10)
                {
                    print("Set Price");
                    priceText.text = "55000";
                }
                else if (counter == 11)
                {
                    print("Set Price");
                    priceText.text = "60000";
                }
                else if (counter == 12)
                {
                    print("Set Price");
                    priceText.text = "70000";
                }
                else if (counter == 13)
                {
                    counter = 0;
                }
                
            }
        }
        else if (!heavyBtn.interactable)
        {
            print("Inside special interactable false");
            if (heavyCarNum < (HeavyCars.Length - 1))
            {
                counter = counter + 1;
                heavyCarNum++;
                DestroyAllCars();
                Gari = Instantiate(HeavyCars[heavyCarNum], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", PlayerPrefs.GetInt("CarSelected") + 1);
                if (PlayerPrefs.GetInt(HeavyCars[heavyCarNum].name) == 0)
                {
                    print("Add lock image There and set it true");
                    selectCarBtn.transform.gameObject.SetActive(false);
                    buyCarBtn.transform.gameObject.SetActive(true);
                    Lockimage.SetActive(true);
                }
                else
                {
                    print("Add lock image There and set it false");
                    selectCarBtn.transform.gameObject.SetActive(true);
                    buyCarBtn.transform.gameObject.SetActive(false);
                    Lockimage.SetActive(false);
                }
                // Heavy car prices by step: 1 gives "10000", 2 gives "75000" and 3 gives "100000".
                if (counter == 0)
                {
                    print("Set Price");
                    priceText.text = "8000";
                }
                else if (counter == 1)
                {
                    print("Set Price");
                    priceText.text = "10000";
                }
                else if (counter == 2)
                {
                    print("Set Price");
                    priceText.text = "75000";
                }
                else if (counter == 3)
                {
                    print("Set Price");
                    priceText.text = "100000";
                }
                else if (counter == 4)
                {
                    counter = 0;
                }
                
            }
        }
    }

    /// <summary>
    /// Shows the previous car of the current category; at the first car it re-creates that car and
    /// forces the global id back to the category base.
    /// </summary>
    public void LeftBtn()
    {
        playClickSound();
        print("Left Btn Pressed");
        if (!regularBtn.interactable)
        {
            // For regular cars counter is decremented before the index is checked, even at the
            // first car; the resulting -1 matches no price and is reset to 0, so the label keeps
            // its value.
            counter = counter - 1;
            print("Inside regular interactable false");
            if (regularCarNum > 0)
            {
                regularCarNum--;
                DestroyAllCars();
                Gari = Instantiate(RegularCars[regularCarNum], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", PlayerPrefs.GetInt("CarSelected") - 1);
                if (PlayerPrefs.GetInt(RegularCars[regularCarNum].name) == 0)
                {
                    print("Add lock image There and set it true");
                    selectCarBtn.transform.gameObject.SetActive(false);
                    buyCarBtn.transform.gameObject.SetActive(true);
                    Lockimage.SetActive(true);
                }
                else
                {
                    print("Add lock image There and set it false");
                    selectCarBtn.transform.gameObject.SetActive(true);
                    buyCarBtn.transform.gameObject.SetActive(false);
                    Lockimage.SetActive(false);
                }
            }
            else if (regularCarNum == 0)
            {
                DestroyAllCars();
                Gari = Instantiate(RegularCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", 0);
            }
            else
            {
                DestroyAllCars();
                Gari = Instantiate(RegularCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", 0);
            }

            if (counter == 0)
            {
                print("Set Price");
                priceText.text = "0";
            }
            else if (counter == 1)
            {
                print("Set Price");
                priceText.text = "2500";
            }
            else if (counter == 2)
            {
                print("Set Price");
                priceText.text = "5000";
            }
            else if (counter == 3)
            {
                print("Set Price");
                priceText.text = "7500";
            }
            else if (counter == 4)
            {
                print("Set Price");
                priceText.text = "10000";
            }
            else if (counter == 5)
            {
                print("Set Price");
                priceText.text = "12500";
            }
            else if (counter == 5)
            {
                print("Set Price");
                priceText.text = "15000";
            }
            else if (counter == 6)
            {
                print("Set Price");
                priceText.text = "17500";
            }
            else if (counter == 7)
            {
                print("Set Price");
                priceText.text = "20000";
            }
            else if (counter == 8)
            {
                print("Set Price");
                priceText.text = "22500";
            }
            else if (counter == -1)
            {
                counter = 0;
            }
        }
        else if (!specialBtn.interactable)
        {
            // Unlike the regular branch, the special and heavy branches set the price label before
            // moving to the previous car.
            counter = counter - 1;
            if (counter == 0)
            {
                print("Set Price");
                priceText.text = "4000";
            }
            else if (counter == 1)
            {
                print("Set Price");
                priceText.text = "5000";
            }
            else if (counter == 2)
            {
                print("Set Price");
                priceText.text = "10000";
            }
            else if (counter == 3)
            {
                print("Set Price");
                priceText.text = "15000";
            }
            else if (counter == 4)
            {
                print("Set Price");
                priceText.text = "20000";
            }
            else if (counter == 5)
            {
                print("Set Price");
                priceText.text = "25000";
            }
            else if (counter == 5)
            {
                print("Set Price");
                priceText.text = "30000";
            }
            else if (counter == 6)
            {
                print("Set Price");
                priceText.text = "35000";
            }
            else if (counter == 7)
            {
                print("Set Price");
                priceText.text = "40000";
            }
            else if (counter == 8)
            {
                print("Set Price");
                priceText.text = "45000";
            }
            else if (counter == 9)
            {
                print("Set Price");
                priceText.text = "50000";
            }
            else if (counter == 10)
            {
                print("Set Price");
                priceText.text = "55000";
            }
            else if (counter == 11)
            {
                print("Set Price");
                priceText.text = "60000";
            }
            else if (counter == 12)
            {
                print("Set Price");
                priceText.text = "70000";
            }
            else if (counter == -1)
            {
                counter = 0;
            }
            print("Inside special interactable false");
            if (specialCarNum > 0)
            {
                specialCarNum--;
                DestroyAllCars();
                Gari = Instantiate(SpecialCars[specialCarNum], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", PlayerPrefs.GetInt("CarSelected") - 1);
                if (PlayerPrefs.GetInt(SpecialCars[specialCarNum].name) == 0)
                {
                    print("Add lock image There and set it true");
                    selectCarBtn.transform.gameObject.SetActive(false);
                    buyCarBtn.transform.gameObject.SetActive(true);
                    Lockimage.SetActive(true);
                }
                else
                {
                    print("Add lock image There and set it false");
                    selectCarBtn.transform.gameObject.SetActive(true);
                    buyCarBtn.transform.gameObject.SetActive(false);
                    Lockimage.SetActive(false);
                }

            }
            else if (specialCarNum == 0)
            {
                DestroyAllCars();
                Gari = Instantiate(SpecialCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                // Pins the id to the special base 8 when already on the first special car.
                PlayerPrefs.SetInt("CarSelected", 8);
            }
            else
            {
                DestroyAllCars();
                Gari = Instantiate(SpecialCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", 8);
            }
        }
        else if (!heavyBtn.interactable)
        {
            // Heavy branch: same order as the special one, using the heavy price table.
            counter = counter - 1;
            if (counter == 0)
            {
                print("Set Price");
                priceText.text = "8000";
            }
            else if (counter == 1)
            {
                print("Set Price");
                priceText.text = "10000";
            }
            else if (counter == 2)
            {
                print("Set Price");
                priceText.text = "75000";
            }
            else if (counter == 3)
            {
                print("Set Price");
                priceText.text = "100000";
            }
            else if (counter == -1)
            {
                counter = 0;
            }
            print("Inside special interactable false");
            if (heavyCarNum > 0)
            {
                heavyCarNum--;
                DestroyAllCars();
                Gari = Instantiate(HeavyCars[heavyCarNum], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", PlayerPrefs.GetInt("CarSelected") - 1);
                if (PlayerPrefs.GetInt(HeavyCars[heavyCarNum].name) == 0)
                {
                    print("Add lock image There and set it true");
                    selectCarBtn.transform.gameObject.SetActive(false);
                    buyCarBtn.transform.gameObject.SetActive(true);
                    Lockimage.SetActive(true);
                }
                else
                {
                    print("Add lock image There and set it false");
                    selectCarBtn.transform.gameObject.SetActive(true);
                    buyCarBtn.transform.gameObject.SetActive(false);

                    Lockimage.SetActive(false);
                }

            }
            else if (heavyCarNum == 0)
            {
                DestroyAllCars();
                Gari = Instantiate(HeavyCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                // Pins the id to the heavy base 21 when already on the first heavy car.
                PlayerPrefs.SetInt("CarSelected", 21);
            }
            else
            {
                DestroyAllCars();
                Gari = Instantiate(HeavyCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
                PlayerPrefs.SetInt("CarSelected", 21);
            }
        }
    }
    /// <summary>
    /// The category handlers switch the garage to the first car of a category: they mark its
    /// button, replace the displayed car, set the global id to the category base and reset the
    /// counter.
    /// </summary>
    public void SpecialCategory()
    {
        playClickSound();
        specialBtn.interactable = false;
        regularBtn.interactable = true;
        heavyBtn.interactable = true;
        DestroyAllCars();
        Gari = Instantiate(SpecialCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
        PlayerPrefs.SetInt("CarSelected", 8);
        carNum = 0;
        specialCarNum = 0;
        // Marks the first special car as owned, so select is shown even though the label reads
        // "4000".
        PlayerPrefs.SetInt(SpecialCars[specialCarNum].name, 1);

        selectCarBtn.transform.gameObject.SetActive(true);
        buyCarBtn.transform.gameObject.SetActive(false);
        Lockimage.SetActive(false);

        // Label for counter 0 in this category; RightBtn and LeftBtn overwrite it as the counter
        // changes.
        priceText.text = "4000";
        counter = 0;

    }
    public void RegularCategory()
    {
        playClickSound();
        specialBtn.interactable = true;
        regularBtn.interactable = false;
        heavyBtn.interactable = true;
        DestroyAllCars();
        Gari = Instantiate(RegularCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
        // Regular cars start the global id range at 0.
        PlayerPrefs.SetInt("CarSelected", 0);
        carNum = 0;
        regularCarNum = 0;
        PlayerPrefs.SetInt(RegularCars[regularCarNum].name, 1);

        selectCarBtn.transform.gameObject.SetActive(true);
        buyCarBtn.transform.gameObject.SetActive(false);
        Lockimage.SetActive(false);


        priceText.text = "0";
        counter = 0;
    }
    public void HeavyCategory()
    {
        playClickSound();
        specialBtn.interactable = true;
        regularBtn.interactable = true;
        heavyBtn.interactable = false;
        DestroyAllCars();
        Gari = Instantiate(HeavyCars[0], CarInstantiatePoint.transform.position, CarInstantiatePoint.transform.rotation);
        // Heavy cars start the global id range at 21.
        PlayerPrefs.SetInt("CarSelected", 21);
        carNum = 0;
        heavyCarNum = 0;
        PlayerPrefs.SetInt(HeavyCars[heavyCarNum].name, 1);

        selectCarBtn.transform.gameObject.SetActive(true);
        buyCarBtn.transform.gameObject.SetActive(false);
        Lockimage.SetActive(false);

        priceText.text = "8000";
        counter = 0;
    }
    /// <summary>
    /// Destroys only the single instance tracked in Gari; any other car created without being
    /// stored in Gari stays in the scene.
    /// </summary>
    public void DestroyAllCars()
    {
        Destroy(Gari);
    }
    public void LowQuality()
    {
        LowQualityBtn.interactable = false;
        MediumQualityBtn.interactable = true;
        HighQualityBtn.interactable = true;
        UltraHighQualityBtn.interactable = true;

        // The argument is an index into the project's list of quality levels: 0 for low, 2 for
        // medium, 3 for high and 5 for ultra.
        QualitySettings.SetQualityLevel(0);
    }
    public void MediumQuality()
    {
        MediumQualityBtn.interactable = false;
        HighQualityBtn.interactable = true;
        LowQualityBtn.interactable = true;
        UltraHighQualityBtn.interactable = true;

        QualitySettings.SetQualityLevel(2);
    }
    public void HighQuality()
    {
        HighQualityBtn.interactable = false;
        LowQualityBtn.interactable = true;
        MediumQualityBtn.interactable = true;
        UltraHighQualityBtn.interactable = true;

        QualitySettings.SetQualityLevel(3);
    }
    public void UltraHighQuality()
    {
        UltraHighQualityBtn.interactable = false;
        HighQualityBtn.interactable = true;
        LowQualityBtn.interactable = true;
        MediumQualityBtn.interactable = true;

        QualitySettings.SetQualityLevel(5);
    }
    public void MusicOnOff()
    {
        // Music is toggled by activating or deactivating the whole bgMusic object rather than
        // calling the AudioSource's own controls.
        if (bgMusic.gameObject.activeInHierarchy)
        {
            bgMusic.gameObject.SetActive(false);
            MusicBtn.image.sprite = musicOn;
        }
        else
        {
            bgMusic.gameObject.SetActive(true);
            MusicBtn.image.sprite = musicOff;
        }
        print("turn Off BG Sounds");
    }
    public void SoundOnOff()
    {
        // AudioListener.pause pauses all audio in the scene, the click sounds and background music
        // included, until it is cleared again.
        if (AudioListener.pause)
        {
            print("Turn Sounds On");
            AudioListener.pause = false;
            SoundBtn.image.sprite = soundOff;
        }
        else
        {
            print("Turn Sounds Off");
            AudioListener.pause = true;
            SoundBtn.image.sprite = soundOn;
        }
    }

    /// <summary>
    /// Calls showRewardVideoAd on ads; the result and any reward are handled there, not in this
    /// class.
    /// </summary>
    public void WatchVideoAddCash()
    {
        playClickSound();
        ads.showRewardVideoAd();
    }
    /// <summary>
    /// Asks the Android PackageManager for the list of installed packages through the Java bridge
    /// and returns true on the first package whose name equals the argument, false when none does.
    /// It depends on the Android player and is called every frame while polling is on.
    /// </summary>
    public bool checkPackageAppIsPresent(string package)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject Activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject PackageManager = Activity.Call<AndroidJavaObject>("getPackageManager");

        // The 0 passes no extra flags, so each returned entry is a plain package-info object read
        // only for its packageName field.
        AndroidJavaObject installedPackages = PackageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        int size = installedPackages.Call<int>("size");

        for (int i = 0; i < size; i++)
        {
            AndroidJavaObject packageInfo = installedPackages.Call<AndroidJavaObject>("get", i);
            string packageName = packageInfo.Get<string>("packageName");


            // CompareTo returns 0 when the two names are equal.
            if (packageName.CompareTo(package) == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The three download handlers each open their store listing, then turn on the per-frame
    /// install check in Update, which grants the reward once the package shows up.
    /// </summary>
    public void parkingApp()
    {
        playClickSound();
        park = true;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamea");
        JalronorStatic.CheckAppInstall = true;
    }
    public void offroadApp()
    {
        playClickSound();
        offroad = true;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameb");
        JalronorStatic.CheckAppInstall = true;
    }
    public void constructionApp()
    {
        playClickSound();
        construction = true;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamec&hl=en");
        JalronorStatic.CheckAppInstall = true;
    }

    /// <summary>
    /// Level 1 is the only level that stores TutorialKey 0; every other level handler stores 1.
    /// </summary>
    public void level_1()
    {

        // FindObjectOfType searches the scene for an adsJD instead of using the ads field, and
        // throws if none is found.
        FindObjectOfType<adsJD>().destroyBanner();
        playClickSound();

        LoadingPanel.SetActive(true);
        PlayerPrefs.SetInt("LevelID", 0);
        PlayerPrefs.SetInt("TutorialKey", 0);
        // The load is asynchronous and the new scene starts on a later frame, so later statements
        // in a level handler still run first.
        Application.LoadLevelAsync("Game");
    }
    /// <summary>
    /// Every level_N stores LevelID N - 1; the same zero-based id drives the top bar choice in
    /// Update.
    /// </summary>
    public void level_2()
    {
        FindObjectOfType<adsJD>().destroyBanner(); 
        PlayerPrefs.SetInt("LevelID", 1);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_3()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 2);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_4()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 3);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_5()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        playClickSound();
        PlayerPrefs.SetInt("LevelID", 4);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
    }
    public void level_6()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        playClickSound();
        PlayerPrefs.SetInt("LevelID", 5);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
    }
    public void level_7()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 6);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_8()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 7);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_9()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 8);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_10()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 9);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_11()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 10);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_12()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 11);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_13()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 12);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_14()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 13);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_15()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 14);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    /// <summary>
    /// level_16 stores LevelID 15, the first id that Update maps to the skilled top bar.
    /// </summary>
    public void level_16()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 15);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_17()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 16);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_18()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 17);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_19()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 18);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_20()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 19);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_21()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 20);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_22()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 21);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_23()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 22);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_24()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 23);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_25()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 24);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_26()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 25);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_27()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 26);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_28()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 27);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_29()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 28);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    /// <summary>
    /// level_30 stores LevelID 29, the first id that Update maps to the pro top bar.
    /// </summary>
    public void level_30()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 29);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_31()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 30);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_32()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 31);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_33()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 32);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_34()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 33);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_35()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 34);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_36()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 35);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_37()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 36);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_38()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 37);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    public void level_39()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 38);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    /// <summary>
    /// Highest level handler here; LevelID runs from 0 for level_1 to 39 for level_40.
    /// </summary>
    public void level_40()
    {
        FindObjectOfType<adsJD>().destroyBanner();
        PlayerPrefs.SetInt("LevelID", 39);
        Application.LoadLevelAsync("Game");
        PlayerPrefs.SetInt("TutorialKey", 1);
        LoadingPanel.SetActive(true);
        playClickSound();
    }
    
    /// <summary>
    /// Starts the same scene load without setting LevelID or TutorialKey, so the Game scene reads
    /// whatever values are already stored.
    /// </summary>
    void SceneIsLOading()
    {
        Application.LoadLevelAsync("Game");
    }

    //Play the click sound
    public void playClickSound()
    {
        // PlayOneShot lets quick repeated clicks overlap instead of restarting the clip.
        sourceAudio.PlayOneShot(clickSound);
    }

    //Reward add player for 500 extra coins
    public void showRewardVideoAd()
    {
      
        // The "rewardedVideo" placement reports its outcome through HandleShowResultForCoins.
        var options = new ShowOptions { resultCallback = HandleShowResultForCoins };
        Advertisement.Show("rewardedVideo", options);

    }


    void HandleShowResultForCoins(ShowResult result)
    {

        // Only a video watched to the end adds 500 cash; skipped and failed results only log.
        // Example: a balance of 1200 becomes 1700.
        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 500);


        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }
}
