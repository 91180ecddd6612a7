/*
 * Exercises the Menu scene: start-up unlocks and ownership prefs, panel navigation, level paging,
 * the garage, buying and selecting cars, control and graphics settings, audio toggles, weather,
 * rewards and the garage camera. Tests click buttons by name through Do and read state back
 * through PlayerPrefs, Active, Get and Obj. Some load the Game scene to see a menu choice take
 * effect. Most click menu buttons without loading the menu first, while the Menu helper reloads it
 * after prefs are set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Reloads the menu and lets one 0.02 s step run, so prefs set just before are reflected in the
    /// fresh scene.
    /// </summary>
    static void Menu()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
        Do("wait 0.02");
    }

    [Fact]
    public void MenuStart_UnlocksPassedLevels_OwnsFirstCars_RequestsAds_ShowsCashAndTier()
    {
        // Button level_N starts level ID N-1. So locked3 set to 2, which marks ID 3 passed, opens
        // level_5 (ID 4) while level_6 (ID 5) stays locked. LevelID 20 picks the skilled top bar.
        PlayerPrefs.SetInt("locked3", 2);
        PlayerPrefs.SetInt("LevelID", 20);
        PlayerPrefs.SetInt("Cash", 1234);
        Menu();

        Assert.True(Get<Button>("level_1").interactable);
        Assert.False(Obj("LockedImg 5").activeSelf);
        Assert.True(Get<Button>("level_5").interactable);
        Assert.True(Obj("LockedImg 6").activeSelf);
        Assert.False(Get<Button>("level_6").interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("Regular Car 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Special Car 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Heavy Car 1"));
        Assert.Contains("Ad: interstitial requested", output.ToString());
        Assert.Contains("Ad: banner shown", output.ToString());
        Assert.Equal("1234", Get<Text>("CashText").text);
        Assert.True(Active("SkilledTopBar"));
        Assert.False(Active("BeginnerTopBar"));
    }

    [Fact]
    public void Navigation_OpensModeSelectionLevelPanelsGiftAndSettings()
    {
        Do("click PlayBtnFunction");
        Assert.True(Active("ModeSelectionPanel"));
        Assert.False(Active("MenuPanel"));

        Do("click proMode");
        Assert.True(Active("ProLevelsPanel"));
        Assert.False(Active("ModeSelectionPanel"));

        Do("click back_OR_exit", "click back_OR_exit", "click GiftFunction");
        Assert.True(Active("GiftPanel"));
        Do("click back_OR_exit", "click SettingsFunction");
        Assert.True(Active("OptionsPanel"));
    }

    [Fact]
    public void LevelButtons_StartTheirLevel_PassingOneUnlocksTheNext_ALockedOneDoesNothing()
    {
        // level_2 is locked on a fresh start, so the click is refused and the scene stays Menu.
        Do("click PlayBtnFunction", "click beginnerMode", "click level_2");
        Assert.Contains("The level_2 button is hidden or locked", output.ToString());
        Assert.Equal("Menu", Engine.activeScene);

        Do("click level_1");
        Assert.Equal("Game", Engine.activeScene);
        Assert.True(Active("Level 0"));
        // Clearing level 0 and returning to the menu writes 2 to locked0, which opens level_2.
        // level_3 is still locked, so only the second click loads level ID 1.
        Do("shift N", "drive parking spot", "wait 1.6", "click menu_Function");
        Assert.Equal(2, PlayerPrefs.GetInt("locked0"));

        Do("click PlayBtnFunction", "click beginnerMode", "click level_3", "click level_2");
        Assert.Equal(1, PlayerPrefs.GetInt("LevelID"));
        Assert.Equal(1, PlayerPrefs.GetInt("TutorialKey"));
        Assert.True(Active("Level 1"));
        Assert.False(Active("Level 2"));
    }

    [Fact]
    public void BackOrExit_GoesBackFromEachPanel_AndQuitsFromTheMenu()
    {
        string[] levelModes = { "beginnerMode", "skilledMode", "proMode" };
        foreach (string mode in levelModes)
        {
            // For each mode, paging right and then backing out returns to mode selection with
            // every mode's first page active again, so back resets the paging.
            Do("click PlayBtnFunction", "click " + mode, "click rightForLevels", "click back_OR_exit");
            Assert.True(Active("ModeSelectionPanel"));
            Assert.True(Obj("beginerPanel1").activeSelf && Obj("skillPanel1").activeSelf && Obj("proPanel1").activeSelf);
            Do("click back_OR_exit");
            Assert.True(Active("MenuPanel"));
            Assert.False(Active("ModeSelectionPanel"));
        }
        foreach (string open in new[] { "GiftFunction", "SettingsFunction", "Buycars_GarageFunction" })
        {
            // Back from the gift, options and garage panels returns to the main menu.
            Do("click " + open, "click back_OR_exit");
            Assert.True(Active("MenuPanel"));
            Assert.False(Active("GiftPanel") || Active("OptionsPanel") || Active("GaragePanel"));
        }
        Assert.False(Engine.quit);

        // Back quits only from the main menu.
        Do("click back_OR_exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LevelPages_PageThroughEachModesPanels()
    {
        // Paging stops at the last page: from page 2, two more clicks right leave page 3, and one
        // click left returns to page 2.
        Do("click PlayBtnFunction", "click beginnerMode", "click rightForLevels");
        Assert.True(Active("beginerPanel2"));
        Assert.False(Active("beginerPanel1"));
        Do("click rightForLevels", "click rightForLevels");
        Assert.True(Active("beginerPanel3"));
        Do("click leftForLevels");
        Assert.True(Active("beginerPanel2"));

        // Pro mode pages the same way with its own panels.
        Do("click back_OR_exit", "click proMode", "click rightForLevels");
        Assert.True(Active("proPanel2"));
        Do("click leftForLevels");
        Assert.True(Active("proPanel1"));
        Assert.False(Active("proPanel2"));
    }

    [Fact]
    public void Garage_ShowsCarsByCategoryWithPriceAndLockState()
    {
        // Opening the garage shows Regular Car 1, which is owned, so the select button is shown.
        Do("click Buycars_GarageFunction");
        Assert.Equal("Regular Car 1(Clone)", MenuScript.Gari.name);
        Assert.True(Active("SelectCarBtn"));

        // Each arrow click replaces the shown car and destroys the previous instance. Regular Car
        // 2 costs 2500 and is locked.
        Do("click RightBtn");
        Assert.Equal("Regular Car 2(Clone)", MenuScript.Gari.name);
        Assert.Equal("2500", Get<Text>("PriceText").text);
        Assert.True(Active("Lockimage") && Active("BuyCarBtn"));
        Assert.Null(GameObject.Find("Regular Car 1(Clone)"));

        // Switching category shows that category's first car and stores its index in CarSelected:
        // Special Car 1 is index 8 and is owned from start-up, and Heavy Car 2 is index 22.
        Do("click SpecialCategory");
        Assert.Equal("Special Car 1(Clone)", MenuScript.Gari.name);
        Assert.Equal("4000", Get<Text>("PriceText").text);
        Assert.Equal(8, PlayerPrefs.GetInt("CarSelected"));
        Assert.Equal(1, PlayerPrefs.GetInt("Special Car 1"));
        Assert.True(Active("SelectCarBtn") && !Active("BuyCarBtn") && !Active("Lockimage"));

        Do("click HeavyCategory", "click RightBtn");
        Assert.Equal("Heavy Car 2(Clone)", MenuScript.Gari.name);
        Assert.Equal("10000", Get<Text>("PriceText").text);
        Assert.Equal(22, PlayerPrefs.GetInt("CarSelected"));
        Do("click RightBtn");
        Assert.Equal("75000", Get<Text>("PriceText").text);
        // The first three heavy cars cost 8000, 10000 and 75000.
        Do("click LeftBtn", "click LeftBtn");
        Assert.Equal("Heavy Car 1(Clone)", MenuScript.Gari.name);
        Assert.Equal("8000", Get<Text>("PriceText").text);

        Do("click RegularCategory");
        Assert.Equal("Regular Car 1(Clone)", MenuScript.Gari.name);
        Assert.Equal("0", Get<Text>("PriceText").text);
        Assert.False(Active("Lockimage"));

        // Leaving and reopening the garage starts from Regular Car 1 again, and the next car is
        // index 1.
        Do("click RightBtn", "click RightBtn", "click back_OR_exit", "click Buycars_GarageFunction");
        Assert.Equal("0", Get<Text>("PriceText").text);
        Assert.True(Active("SelectCarBtn") && !Active("Lockimage"));
        Do("click RightBtn");
        Assert.Equal("Regular Car 2(Clone)", MenuScript.Gari.name);
        Assert.Equal("2500", Get<Text>("PriceText").text);
        Assert.Equal(1, PlayerPrefs.GetInt("CarSelected"));
    }

    [Fact]
    public void BuyCar_TakesThePriceAndMarksTheCarOwned()
    {
        PlayerPrefs.SetInt("Cash", 3000);
        // 3000 cash minus the 2500 price leaves 500. The car's pref becomes 1 and the lock is
        // hidden.
        Do("click Buycars_GarageFunction", "click RightBtn", "click BuyCarFunction");

        Assert.Equal(500, Cash);
        Assert.Equal(1, PlayerPrefs.GetInt("Regular Car 2"));
        Assert.False(Active("Lockimage"));
        Assert.True(Active("SelectCarBtn"));
        Assert.False(Active("BuyCarBtn"));
    }

    [Fact]
    public void BuyCar_WithTooLittleCashChangesNothing()
    {
        PlayerPrefs.SetInt("Cash", 2499);
        // 2499 is one short of 2500, so cash, ownership and the buy controls stay as they were.
        Do("click Buycars_GarageFunction", "click RightBtn", "click BuyCarFunction");

        Assert.Equal(2499, Cash);
        Assert.Equal(0, PlayerPrefs.GetInt("Regular Car 2"));
        Assert.True(Active("Lockimage"));
        Assert.True(Active("BuyCarBtn"));
    }

    [Fact]
    public void SelectCar_SetsTheCarGoesBackAndTheGameSpawnsIt()
    {
        // Left on a category's first car stays there, so Special gives SetCar 8 and Heavy gives
        // 21.
        Do("click Buycars_GarageFunction", "click SpecialCategory", "click LeftBtn", "click SelectCarFunction");
        Assert.Equal(8, PlayerPrefs.GetInt("SetCar"));

        Do("click Buycars_GarageFunction", "click HeavyCategory", "click LeftBtn", "click SelectCarFunction");
        Assert.Equal(21, PlayerPrefs.GetInt("SetCar"));
        Assert.True(Active("MenuPanel"));
        Assert.False(Active("GaragePanel"));
        // Selecting closes the garage and removes its display car, and the next game spawns Heavy
        // Car 1.
        Assert.Null(GameObject.Find("Heavy Car 1(Clone)"));

        Do("click PlayBtnFunction", "click beginnerMode", "click level_1");
        Assert.Equal("Heavy Car 1(Clone)", Car.name);
    }

    [Fact]
    public void Controls_PassTheIndexAndSetTheThreeButtons()
    {
        // The argument goes into RCC_MobileButtons.mobileController, and only the matching button
        // becomes non-interactable.
        Do("click SettingsFunction", "click TiltButtonFunction 1");
        Assert.Equal(1, RCC_MobileButtons.mobileController);
        Assert.False(Get<Button>("TiltBtn").interactable);
        Assert.True(Get<Button>("NaviBtn").interactable && Get<Button>("SteerBtn").interactable);

        Do("click SteeringButtonFunction 2");
        Assert.Equal(2, RCC_MobileButtons.mobileController);
        Assert.False(Get<Button>("SteerBtn").interactable);

        Do("click UiButtonFunction 0");
        Assert.Equal(0, RCC_MobileButtons.mobileController);
        Assert.False(Get<Button>("NaviBtn").interactable);
        Assert.True(Get<Button>("TiltBtn").interactable && Get<Button>("SteerBtn").interactable);
    }

    [Fact]
    public void Graphics_SetTheQualityLevelAndTheFourButtons()
    {
        string[] buttons = { "Low", "Medium", "High", "UltraHigh" };
        int[] levels = { 0, 2, 3, 5 };
        Do("click SettingsFunction");
        // The buttons map in order to quality levels 0, 2, 3 and 5, and only the chosen one is
        // non-interactable.
        for (int i = 0; i < 4; i++)
        {
            Do("click " + buttons[i] + "Quality");
            Assert.Equal(levels[i], QualitySettings.GetQualityLevel());
            for (int b = 0; b < 4; b++)
            {
                Assert.Equal(b != i, Get<Button>(buttons[b] + "QualityBtn").interactable);
            }
        }
    }

    [Fact]
    public void MusicAndSound_ToggleWithTheirSprites()
    {
        // Background music plays from the start. Each toggle flips it and shows the sprite for the
        // other state, so musicOn appears while the music is off.
        Assert.True(Get<AudioSource>("BG Music").isPlaying);
        Do("click SettingsFunction", "click MusicOnOff");
        Assert.False(Get<AudioSource>("BG Music").isPlaying);
        Assert.Equal("musicOn", Get<Image>("MusicBtn").sprite.name);
        Do("click MusicOnOff");
        Assert.True(Get<AudioSource>("BG Music").isPlaying);
        Assert.Equal("musicOff", Get<Image>("MusicBtn").sprite.name);

        // Sound toggles AudioListener.pause the same way, with soundOn shown while sound is
        // paused.
        Do("click SoundOnOff");
        Assert.True(AudioListener.pause);
        Assert.Equal("soundOn", Get<Image>("SoundBtn").sprite.name);
        Do("click SoundOnOff");
        Assert.False(AudioListener.pause);
        Assert.Equal("soundOff", Get<Image>("SoundBtn").sprite.name);
    }

    [Fact]
    public void NightAndRain_TogglesSetThePrefsAndTheGamePicksSkyLightAndRain()
    {
        // Setting locked0 to 2 opens level_2 for the checks in the game.
        PlayerPrefs.SetInt("locked0", 2);
        Menu();
        // Setting day to 0 writes DayNightMode 0 while WeatherSelection reads 1. Level 2 then uses
        // the night skybox and has no directional light and no rain on the car camera.
        Do("set day 0");
        Assert.Equal(0, PlayerPrefs.GetInt("DayNightMode"));
        Assert.Equal(1, PlayerPrefs.GetInt("WeatherSelection"));

        Do("click PlayBtnFunction", "click beginnerMode", "click level_2");
        Assert.Equal("Night Skybox", RenderSettings.skybox.name);
        Assert.Null(GameObject.Find("Directional Light"));
        Assert.False(Active("RainForRccCam"));

        Menu();
        // With sunny set to 0, WeatherSelection becomes 0 and the game shows the day skybox with
        // rain on the car camera only.
        Do("set sunny 0", "click PlayBtnFunction", "click beginnerMode", "click level_2");
        Assert.Equal(0, PlayerPrefs.GetInt("WeatherSelection"));
        Assert.Equal("Day Skybox", RenderSettings.skybox.name);
        Assert.True(Active("RainForRccCam"));
        Assert.False(Active("RainForTPS"));
    }

    [Fact]
    public void Videos_AddCoinsPaysFiveHundred_WatchVideoAsksAdsJD()
    {
        // AddCoins pays 500 at once. The reward video logs a show but adds no cash here.
        Do("click AddCoinsFunction");
        Assert.Equal(500, Cash);

        Do("click GiftFunction", "click WatchVideoAddCash");
        Assert.Contains("Ad: reward video shown", output.ToString());
        Assert.Equal(500, Cash);
    }

    [Fact]
    public void OtherGames_StorePageThenInstalledAppPaysOnceAndHidesItsButton()
    {
        // Opening the store page pays nothing. Once the app is installed, a short wait pays 7000
        // and hides only that app's button.
        Do("click GiftFunction", "click parkingApp", "wait 0.5");
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.gamea", output.ToString());
        Assert.Equal(0, Cash);

        Do("install com.example.gamea", "wait 0.5");
        Assert.Equal(7000, Cash);
        Assert.False(Active("ParkDownloadBtn"));
        Assert.True(Active("OffroadDownloadBtn"));

        // A second installed app adds 6000, reaching 13000, and hides its own button too.
        Do("click constructionApp", "install com.example.gamec", "wait 0.5");
        Assert.Equal(13000, Cash);
        Assert.False(Active("ConstrDownloadBtn"));
    }

    [Fact]
    public void GarageCamera_TurnsOnlyWhileTheGarageIsOpen()
    {
        // The camera faces +z while the menu idles and turns while the garage is open. Once back
        // is clicked it keeps its last direction.
        Transform camera = Obj("Main Camera").transform;
        Do("wait 1");
        Assert.Equal(1, camera.forward.z, 3);

        Do("click Buycars_GarageFunction", "wait 1");
        Assert.True(camera.forward.z < 0.99f);

        Do("click back_OR_exit");
        Vector3 turned = camera.forward;
        Do("wait 1");
        Assert.Equal(turned, camera.forward);
    }
}
