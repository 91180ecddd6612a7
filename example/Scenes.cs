/*
 * Builds the Menu and Game scenes as objects made in code. Register hands BuildMenu and BuildGame
 * to the engine, which runs one when its scene loads. Each builder clears Wires, then creates
 * objects through Obj, With, Btn and Marker, storing them in MenuScript or Gameplay fields. The
 * scripts can then reach them both by reference and by name, tag or parent. Btn and On record each
 * button's target, handler and argument in Wires, which Program's click command searches. Cars
 * come from Prefabs, which takes them out of the scene through Engine.Prefab.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "Menu" and "Game" scenes, built in code as the editor would lay them out: every object, name,
/// tag and child order the scripts look up. No art: sprites, materials and clips are blank and named.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Names for the 25 cars, in the order that the menu's category arrays and the game's
    /// CarsPrefabs index them: 8 regular, 13 special, 4 heavy.
    /// </summary>
    public static readonly string[] CarNames = CarList();
    /// <summary>The loaded scene's buttons, each wired to its handler as the editor's On Click does.</summary>
    public static readonly List<Wire> Wires = new List<Wire>();
    /// <summary>
    /// Levels that get traffic lights; BuildSignals picks the light count per level and finds the
    /// matching Gameplay field by name.
    /// </summary>
    static readonly int[] SignalLevels = { 3, 9, 13, 15, 20, 25, 26, 32, 33, 34 };

    public static void Register()
    {
        Engine.Register("Menu", BuildMenu);
        Engine.Register("Game", BuildGame);
    }

    static string[] CarList()
    {
        string[] names = new string[25];
        for (int i = 0; i < 25; i++)
        {
            // Index 0-7 gives Regular Car 1-8, 8-20 gives Special Car 1-13 and 21-24 gives Heavy
            // Car 1-4: i = 8 is 'Special Car 1', i = 21 'Heavy Car 1'.
            names[i] = i < 8 ? "Regular Car " + (i + 1) : i < 21 ? "Special Car " + (i - 7) : "Heavy Car " + (i - 20);
        }
        return names;
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        GameObject go = new GameObject(name);
        // The parent is set before the active flag, so an active child under an inactive panel is
        // inactive in hierarchy from the start.
        go.transform.SetParent(parent == null ? null : parent.transform);
        go.SetActive(active);
        if (tag != null)
        {
            go.tag = tag;
        }
        return go;
    }

    static T With<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        // A new object holding one component; the component is returned, so callers set its fields
        // or reach its gameObject.
        return Obj(name, parent, active).AddComponent<T>();
    }

    /// <summary>
    /// One On Click entry: the button, the behaviour the handler is sent to, the method name, and
    /// an int argument or null for none.
    /// </summary>
    public class Wire
    {
        public Button button;
        public MonoBehaviour target;
        public string handler;
        public object arg;
    }

    static Button Btn(string name, GameObject parent, MonoBehaviour target, string handler, object arg = null)
    {
        // Each button object gets an Image beside its Button, and its wire is recorded through On.
        GameObject go = Obj(name, parent);
        go.AddComponent<Image>();
        return On(go.AddComponent<Button>(), target, handler, arg);
    }

    static Button On(Button button, MonoBehaviour target, string handler, object arg = null)
    {
        // Appends without checking for duplicates; calling On again on one button, as the engine
        // button does, gives two wires sharing that button.
        Wires.Add(new Wire { button = button, target = target, handler = handler, arg = arg });
        return button;
    }

    static GameObject Marker(string name, GameObject parent, float x, float z, bool trigger = true, string tag = null)
    {
        // Placed at (x, 0, z) with a BoxCollider that is a trigger by default. Contact sends
        // trigger messages if either side is a trigger, so solid objects pass trigger false.
        GameObject go = Obj(name, parent, true, tag);
        go.transform.position = new Vector3(x, 0, z);
        go.AddComponent<BoxCollider>().isTrigger = trigger;
        return go;
    }

    static GameObject[] Prefabs(int from, int count, bool gameCar)
    {
        GameObject[] cars = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names are taken from CarNames starting at from: Prefabs(8, 13, ...) gives Special
            // Car 1 to Special Car 13.
            cars[i] = Obj(CarNames[from + i]);
            // Game cars get the Player tag, a Rigidbody, a BoxCollider, the car controller and
            // PlayerController; menu cars are bare named objects.
            if (gameCar)
            {
                cars[i].tag = "Player";
                cars[i].AddComponent<Rigidbody>();
                cars[i].AddComponent<BoxCollider>();
                cars[i].AddComponent<RCC_CarControllerV3>();
                cars[i].AddComponent<PlayerController>();
            }
            // Removes each car and its children from the scene, so they are never woken or updated
            // and Named cannot find them; only copies of them take part in play.
            Engine.Prefab(cars[i]);
        }
        return cars;
    }

    static void BuildMenu()
    {
        // Drops the previous scene's buttons, so a click cannot reach a behaviour of a scene that
        // has been unloaded.
        Wires.Clear();
        MenuScript m = With<MenuScript>("MenuScript");
        m.ads = With<adsJD>("ads");
        GameObject camera = Obj("Main Camera", null, true, "MainCamera");
        camera.AddComponent<AudioSource>();
        camera.AddComponent<CameraRotation>().enabled = false;
        m.click = With<AudioSource>("Click");
        // The click source doubles as sourceAudio; both fields hold the same AudioSource.
        m.sourceAudio = m.click;
        m.clickSound = new AudioClip("click");
        m.bgMusic = With<AudioSource>("BG Music");
        // With playOnAwake set, the music starts when the engine wakes the object after the scene
        // is built.
        m.bgMusic.playOnAwake = true;
        m.CarInstantiatePoint = Obj("CarInstantiatePoint");
        // Starts 0, 8 and 21 with counts 8, 13 and 4 cover all 25 CarNames exactly once.
        m.RegularCars = Prefabs(0, 8, false);
        m.SpecialCars = Prefabs(8, 13, false);
        m.HeavyCars = Prefabs(21, 4, false);

        GameObject canvas = Obj("Canvas");
        m.MenuPanel = Obj("MenuPanel", canvas);
        Btn("PlayBtn", m.MenuPanel, m, "PlayBtnFunction");
        Btn("GarageBtn", m.MenuPanel, m, "Buycars_GarageFunction");
        Btn("GiftBtn", m.MenuPanel, m, "GiftFunction");
        Btn("SettingsBtn", m.MenuPanel, m, "SettingsFunction");
        Btn("BackBtn", canvas, m, "back_OR_exit");
        m.cashText = With<Text>("CashText", canvas);
        Btn("AddCoinsBtn", canvas, m, "AddCoinsFunction");
        m.beginnerTopBar = Obj("BeginnerTopBar", canvas);
        m.skilledTopBar = Obj("SkilledTopBar", canvas);
        m.proTopBar = Obj("ProTopBar", canvas);
        // Panels start inactive; Click checks activeInHierarchy, so their buttons cannot be
        // pressed until a script shows the panel.
        m.ModeSelectionPanel = Obj("ModeSelectionPanel", canvas, false);
        Btn("BeginnerBtn", m.ModeSelectionPanel, m, "beginnerMode");
        Btn("SkilledBtn", m.ModeSelectionPanel, m, "skilledMode");
        Btn("ProBtn", m.ModeSelectionPanel, m, "proMode");
        m.GiftPanel = Obj("GiftPanel", canvas, false);
        m.LoadingPanel = Obj("LoadingPanel", canvas, false);

        m.OptionsPanel = Obj("OptionsPanel", canvas, false);
        // The three control buttons carry 0, 1 and 2 as arguments, which the optional third word
        // of click matches.
        m.NaviBtn = Btn("NaviBtn", m.OptionsPanel, m, "UiButtonFunction", 0);
        m.TiltBtn = Btn("TiltBtn", m.OptionsPanel, m, "TiltButtonFunction", 1);
        m.SteerBtn = Btn("SteerBtn", m.OptionsPanel, m, "SteeringButtonFunction", 2);
        m.LowQualityBtn = Btn("LowQualityBtn", m.OptionsPanel, m, "LowQuality");
        m.MediumQualityBtn = Btn("MediumQualityBtn", m.OptionsPanel, m, "MediumQuality");
        m.HighQualityBtn = Btn("HighQualityBtn", m.OptionsPanel, m, "HighQuality");
        m.UltraHighQualityBtn = Btn("UltraHighQualityBtn", m.OptionsPanel, m, "UltraHighQuality");
        m.MusicBtn = Btn("MusicBtn", m.OptionsPanel, m, "MusicOnOff");
        m.SoundBtn = Btn("SoundBtn", m.OptionsPanel, m, "SoundOnOff");
        m.soundOn = new Sprite("soundOn");
        m.soundOff = new Sprite("soundOff");
        m.musicOn = new Sprite("musicOn");
        m.musicOff = new Sprite("musicOff");
        m.day = With<Toggle>("day", m.OptionsPanel);
        m.night = With<Toggle>("night", m.OptionsPanel);
        m.sunny = With<Toggle>("sunny", m.OptionsPanel);
        m.rain = With<Toggle>("rain", m.OptionsPanel);
        // Day and sunny start switched on.
        m.day.isOn = true;
        m.sunny.isOn = true;

        m.parkDownloadBtn = Btn("ParkDownloadBtn", m.GiftPanel, m, "parkingApp");
        m.offroadDownloadBtn = Btn("OffroadDownloadBtn", m.GiftPanel, m, "offroadApp");
        m.constrDownloadBtn = Btn("ConstrDownloadBtn", m.GiftPanel, m, "constructionApp");
        Btn("WatchVideoBtn", m.GiftPanel, m, "WatchVideoAddCash");
        m.parkingIdentifier = "com.example.gamea";
        m.OffroadIdentifier = "com.example.gameb";
        m.ConstructionIdentifier = "com.example.gamec";

        m.GaragePanel = Obj("GaragePanel", canvas, false);
        m.regularBtn = Btn("RegularBtn", m.GaragePanel, m, "RegularCategory");
        m.specialBtn = Btn("SpecialBtn", m.GaragePanel, m, "SpecialCategory");
        m.heavyBtn = Btn("HeavyBtn", m.GaragePanel, m, "HeavyCategory");
        Btn("NextCarBtn", m.GaragePanel, m, "RightBtn");
        Btn("PreviousCarBtn", m.GaragePanel, m, "LeftBtn");
        m.selectCarBtn = Btn("SelectCarBtn", m.GaragePanel, m, "SelectCarFunction");
        m.buyCarBtn = Btn("BuyCarBtn", m.GaragePanel, m, "BuyCarFunction");
        // The buy button starts hidden while the select button shows.
        m.buyCarBtn.gameObject.SetActive(false);
        m.Lockimage = Obj("Lockimage", m.GaragePanel, false);
        m.priceText = With<Text>("PriceText", m.GaragePanel);
        m.priceText.text = "0";

        m.BeginnerLevelsPanel = Obj("BeginnerLevelsPanel", canvas, false);
        m.SkilledLevelsPanel = Obj("SkilledLevelsPanel", canvas, false);
        m.ProLevelsPanel = Obj("ProLevelsPanel", canvas, false);
        m.beginerPanel1 = Obj("beginerPanel1", m.BeginnerLevelsPanel);
        m.beginerPanel2 = Obj("beginerPanel2", m.BeginnerLevelsPanel, false);
        m.beginerPanel3 = Obj("beginerPanel3", m.BeginnerLevelsPanel, false);
        m.skillPanel1 = Obj("skillPanel1", m.SkilledLevelsPanel);
        m.skillPanel2 = Obj("skillPanel2", m.SkilledLevelsPanel, false);
        m.skillPanel3 = Obj("skillPanel3", m.SkilledLevelsPanel, false);
        m.proPanel1 = Obj("proPanel1", m.ProLevelsPanel);
        m.proPanel2 = Obj("proPanel2", m.ProLevelsPanel, false);
        foreach (GameObject levels in new[] { m.BeginnerLevelsPanel, m.SkilledLevelsPanel, m.ProLevelsPanel })
        {
            Btn(levels.name + " Right", levels, m, "rightForLevels");
            Btn(levels.name + " Left", levels, m, "leftForLevels");
        }
        GameObject[] pages = { m.beginerPanel1, m.beginerPanel2, m.beginerPanel3, m.skillPanel1, m.skillPanel2, m.skillPanel3, m.proPanel1, m.proPanel2 };
        Btn("level_1", pages[0], m, "level_1");
        // Level 1's button is made alone and stays interactable; levels 2-40 fill these 39-long
        // arrays at index j = level - 2.
        m.LevelsBtns = new GameObject[39];
        m.LockedImg = new GameObject[39];
        for (int j = 0; j < 39; j++)
        {
            // Level n lands on page (n - 1) * 8 / 40, five levels a page: levels 1-5 on
            // beginerPanel1, level 6 (j = 4) on beginerPanel2, level 40 (j = 38) on proPanel2.
            // Beginner pages thus hold levels 1-15, skilled pages 16-30 and pro pages 31-40.
            Button level = Btn("level_" + (j + 2), pages[(j + 1) * 8 / 40], m, "level_" + (j + 2));
            // Starts locked, so click reports it hidden or locked until a script makes it
            // interactable; the LockedImg child sits under it.
            level.interactable = false;
            m.LevelsBtns[j] = level.gameObject;
            m.LockedImg[j] = Obj("LockedImg " + (j + 2), m.LevelsBtns[j]);
        }
    }

    static void BuildGame()
    {
        Wires.Clear();
        Gameplay g = With<Gameplay>("Gameplay");
        g.ads = With<adsJD>("ads");
        // All 25 cars as game prefabs, in CarNames order.
        g.CarsPrefabs = Prefabs(0, 25, true);
        g.click = With<AudioSource>("Click");
        g.plyHorn = With<AudioSource>("Horn");
        g.daySkyboxMaterial = new Material("Day Skybox");
        g.nightSkyboxaterial = new Material("Night Skybox");
        g.rainySkyBoxMaterial = new Material("Rainy Skybox");
        g.engineStart = new Sprite("engineStart");
        g.engineOff = new Sprite("engineOff");
        g.beltOn = new Sprite("beltOn");
        g.beltOff = new Sprite("beltOff");
        Obj("Main Camera", null, true, "MainCamera");
        Obj("Directional Light");
        GameObject manager = Obj("_BCGEnterExitManager");
        g.rainForTPS = Obj("RainForTPS", null, false);
        g.rainForRccCam = Obj("RainForRccCam", null, false);
        With<RCC_DashboardInputs>("Dashboard");
        GameObject sound = Obj("sound", null, true, "sound");
        sound.AddComponent<AudioSource>();
        With<AudioSource>("AmbulanceSiren");
        AudioSource siren = With<AudioSource>("Siren");
        siren.playOnAwake = true;
        // Marked to play on awake but disabled, and Wake only plays an enabled source, so the
        // siren stays silent when the scene loads.
        siren.enabled = false;
        GameObject mirrors = Obj("Mirrors");
        for (int i = 0; i < 3; i++)
        {
            // Mirror 0 and Mirror 1 start active, Mirror 2 inactive.
            Obj("Mirror " + i, mirrors, i != 2);
        }
        g.ImgMirror = Obj("ImgMirror", null, false);

        GameObject canvas = Obj("Canvas");
        g.coinsText = With<Text>("CoinsText", canvas);
        GameObject slider = Obj("Slider", canvas);
        // The slider starts full at 1.
        slider.AddComponent<Slider>().value = 1;
        With<Image>("Fill", slider);
        NotificationController n = With<NotificationController>("NotificationController", canvas);
        n.notification_information = With<Image>("NotificationImage", canvas, false);
        n.trafficSignFollowed = new Sprite("trafficSignFollowed");
        n.trafficSignNotFollowed = new Sprite("trafficSignNotFollowed");
        g.ClearPanel = Obj("ClearPanel", canvas, false);
        Btn("NextBtn", g.ClearPanel, g, "next");
        Btn("ClearRestartBtn", g.ClearPanel, g, "restart_Function");
        Btn("ClearMenuBtn", g.ClearPanel, g, "menu_Function");
        g.FailedPanel = Obj("FailedPanel", canvas, false);
        // Retry is wired to the PlayerController on the prefab CarsPrefabs[0], so moveToNextLevel
        // runs on that prefab's component, not on Gameplay.
        Btn("RetryBtn", g.FailedPanel, g.CarsPrefabs[0].GetComponent<PlayerController>(), "moveToNextLevel");
        Btn("SkipBtn", g.FailedPanel, g, "skip_Function");
        Btn("FailedMenuBtn", g.FailedPanel, g, "menu_Function");
        g.PausePanel = Obj("PausePanel", canvas, false);
        Btn("ResumeBtn", g.PausePanel, g, "resume_Function");
        Btn("PauseRestartBtn", g.PausePanel, g, "restart_Function");
        Btn("PauseMenuBtn", g.PausePanel, g, "menu_Function");
        Btn("QualityBtn", g.PausePanel, g, "QualityChangeOption");
        Btn("AdsBtn", g.PausePanel, g, "ShowAds");
        g.loadingPanel = Obj("LoadingPanel", canvas, false);
        g.controlsPanel = Obj("ControlsPanel", canvas);
        // Program's shift command and BuildRoad's GameObject.Find reach these same objects by the
        // names Scrollbar and Gear.
        g.scroll_bar = With<Scrollbar>("Scrollbar", g.controlsPanel).gameObject;
        g.gear_Box = With<RCC_UIDashboardButton>("Gear", g.controlsPanel).gameObject;
        // One button carries two wires, changeToEngineOnSprite and changeToEngineOffSprite; the
        // click command names which handler is sent.
        On(Btn("Start/Kill Engine Button", g.controlsPanel, g, "changeToEngineOnSprite"), g, "changeToEngineOffSprite");
        Btn("SeatBelt", g.controlsPanel, g, "seat_Belt");
        g.MirrorBtnOn = Btn("MirrorBtnOn", g.controlsPanel, g, "MirrorOn").gameObject;
        g.MirrorBtnOff = Btn("MirrorBtnOff", g.controlsPanel, g, "Mirroroff").gameObject;
        // Only MirrorOn can be pressed at first, since the off button starts hidden.
        g.MirrorBtnOff.SetActive(false);
        Btn("HornBtn", g.controlsPanel, g, "hornPlay");
        Btn("PauseBtn", g.controlsPanel, g, "pause_Function");
        g.BcgCanvas = Obj("BcgCanvas", canvas);
        With<Image>("MoveJoystick", g.BcgCanvas);
        With<Image>("Interact", g.BcgCanvas);
        g.exitInteractBtn = Obj("ExitInteractBtn", g.BcgCanvas);
        // A solid marker at (0, 0, -10), tagged NoCollision, under the enter/exit manager.
        g.BcgTpsPlayer = Marker("BCG_TPSController", manager, 0, -10, false, "NoCollision");
        GameObject info = Obj("Level Info Panel", canvas);
        g.instructionPanel = Obj("InstructionPanel", info, false);
        With<Text>("InstructionText", g.instructionPanel);
        Btn("CrossBtn", g.instructionPanel, g, "tutorialCrossFunction");
        Btn("InfoBtn", g.instructionPanel, g, "SetTimeScale0");
        // PanelTut shares the TutorialPanel tag with the six numbered panels but is the only one
        // active at first.
        Obj("PanelTut", canvas, true, "TutorialPanel");
        g.PanelsOfTutorial = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            g.PanelsOfTutorial[i] = Obj("Tutorial" + i + "Panel", canvas, false, "TutorialPanel");
            // Panels 0, 3, 4 and 5 get a NextBtn; panels 1 and 2 have none.
            if (i == 0 || i > 2)
            {
                Btn("NextBtn " + i, g.PanelsOfTutorial[i], g, "NextBtnOfTutorial");
            }
        }

        g.Levels = new GameObject[40];
        g.SpawnPoints = new GameObject[40];
        // Forty inactive level roots, Level 0 to Level 39, with spawn points 100 apart along x at
        // z -100: SpawnPoint 3 is at (300, 0, -100).
        for (int i = 0; i < 40; i++)
        {
            g.Levels[i] = Obj("Level " + i, null, false);
            g.SpawnPoints[i] = Obj("SpawnPoint " + i);
            g.SpawnPoints[i].transform.position = new Vector3(i * 100, 0, -100);
        }
        // Signals and the sign tutorial hang under level objects, so they are built only after the
        // Levels array is filled.
        BuildSignals(g);
        BuildSignTutorial(g, g.Levels[0]);
        BuildRoad(g);
    }

    static void BuildSignals(Gameplay g)
    {
        foreach (int level in SignalLevels)
        {
            // Level 34 gets 3 lights; levels 3, 15, 25 and 32 get 1; the other listed levels get
            // 2.
            int lights = level == 34 ? 3 : level == 3 || level == 15 || level == 25 || level == 32 ? 1 : 2;
            GameObject[] breach = new GameObject[lights];
            GameObject[] follow = new GameObject[lights];
            for (int h = 0; h < lights; h++)
            {
                // The first light has no suffix and later ones add 1 and 2, giving Halo, Halo1,
                // Halo2 with matching tags. Each has red active and yellow and green inactive.
                string suffix = h == 0 ? "" : h.ToString();
                GameObject halo = Obj("Halo" + suffix, g.Levels[level], true, "Halo" + suffix);
                Obj("red" + suffix, halo);
                Obj("yellow" + suffix, halo, false);
                Obj("green" + suffix, halo, false);
                // Per light, breach and follow markers sit at z 50 and 55, 10 apart in x: level
                // 9's second light is at x 910.
                breach[h] = Marker("signal_breached", g.Levels[level], level * 100 + h * 10, 50);
                follow[h] = Marker("signal_followed", g.Levels[level], level * 100 + h * 10, 55);
            }
            // A level with plural fields (SignalsBreachL plus level) gets the whole arrays;
            // otherwise only the first light goes into the singular SignalBreachL and
            // SignalFollowL fields. GetField gives null for a missing name, so a level with
            // neither field fails on SetValue.
            FieldInfo array = typeof(Gameplay).GetField("SignalsBreachL" + level);
            if (array != null)
            {
                array.SetValue(g, breach);
                typeof(Gameplay).GetField("SignalsFollowL" + level).SetValue(g, follow);
            }
            else
            {
                typeof(Gameplay).GetField("SignalBreachL" + level).SetValue(g, breach[0]);
                typeof(Gameplay).GetField("SignalFollowL" + level).SetValue(g, follow[0]);
            }
        }
    }

    static void BuildSignTutorial(Gameplay g, GameObject level)
    {
        // The tutorial panel, its panels and cameras are children of Level 0, so they are active
        // only while that level is.
        g.infoTutPanel = Obj("InfoTutPanel", level);
        Btn("CloseBtn", g.infoTutPanel, g, "closePanel");
        string[] panels = { "2WayPanel", "StopPanel", "YieldPanel", "U_TurnPanel", "SignalsPanel", "SpeedBreakerPanel", "RightTurnPanel",
            "CameraForTwoWay", "CameraForBreaker", "CameraForRightTurn", "CameraForUTurn", "CameraForStop" };
        foreach (string panel in panels)
        {
            Obj(panel, level);
        }
        string[] signs = { "TwoWay", "Breaker", "TurnRight", "Yielding", "UTurn", "Stop", "Final" };
        for (int i = 0; i < signs.Length; i++)
        {
            // Each sign is a trigger tagged with its own word, 10 apart at z 20: Stop Sign is at
            // (50, 0, 20) with tag Stop.
            Marker(signs[i] + " Sign", level, i * 10, 20, true, signs[i]);
        }
    }

    static void BuildRoad(Gameplay g)
    {
        GameObject road = Obj("Road");
        string[] markers = { "right_indicator", "left_indicator", "YieldCheck", "YieldFollowed", "wrongway", "u_turn_followed",
            "Stay_in_Line", "disabled_parking", "u_turn_Not_followed", "pedestrian_followed", "pedestrian_not_followed",
            "round_about_followed", "round_about_not_followed", "check_speed", "speed_check_point", "forArrowOn", "E-LaneTrig",
            "pedestrian_triger" };
        for (int i = 0; i < markers.Length; i++)
        {
            // Eighteen trigger markers 10 apart at z 200, found later by name; pedestrian_triger,
            // the last, is at x 170 beside the pedestrian.
            Marker(markers[i], road, i * 10, 200);
        }
        // Its collider starts disabled, so touching pedestrian_followed makes no contact until
        // something enables it.
        GameObject.Find("pedestrian_followed").GetComponent<BoxCollider>().enabled = false;
        Marker("pedestrian", road, 170, 205, false).AddComponent<PedestrianLevel07>();
        // wall, cone and barrier are solid, so an Enter contact sends them collision messages;
        // their tags differ.
        Marker("wall", road, 0, 300, false, "NoCollision");
        Marker("cone", road, 10, 300, false, "cone");
        Marker("barrier", road, 20, 300, false, "Collide");
        With<MeshRenderer>("Arrow3D", road).enabled = false;

        ParkingBehaviour spot = Marker("parking spot", road, 50, 400).AddComponent<ParkingBehaviour>();
        spot.GearChangerIndication = Obj("GearChangerIndication", road, false);
        // These Finds need Scrollbar and Gear to exist already, which is why BuildRoad runs last
        // in BuildGame.
        spot.scroll_bar = GameObject.Find("Scrollbar");
        spot.gear_Box = GameObject.Find("Gear");
        // Placed under Level 23, so it is inactive unless that level is active.
        Marker("no parking", g.Levels[23], 80, 400).AddComponent<NoParkingBehaviour>();
        Marker("parking spot 1", road, 110, 400).AddComponent<ParkingBehaviour1>();
        Marker("trafficlightscollected", road, 0, 500).AddComponent<trafficlightscollected>();
        Marker("trafficsignalcheck", road, 10, 500).AddComponent<trafficsignalcheck>();

        Marker("LookAtCar", road, 0, 600).AddComponent<LookAtCar>();
        Marker("targetindicator", road, 10, 600).AddComponent<targetindicator>();
        Marker("Target A", road, 20, 650, true, "ColliderPosition");
        Marker("Target B", road, -20, 650, true, "ColliderPosition");
        GameObject scroll = Obj("ScrollTexture", road);
        scroll.AddComponent<MeshRenderer>().material = new Material("Road Texture");
        scroll.AddComponent<ScrollTexture>();
    }
}
