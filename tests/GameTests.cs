/*
 * Drives the Game scene through the Level and Do helpers of the base class, which take level
 * numbers and scripted commands such as touch, click, drive, shift and wait. After each step it
 * checks panels, prefs, cash, time scale and the car through Active, Get, Obj and Car. Many tests
 * pin a timer by waiting just under and then just over a threshold. A 2.9 s wait followed by a 0.2
 * s wait, for example, shows that an event fires near three seconds after its trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
    [Fact]
    public void NoParking_StoppingOnTheSpotHoldsTheCarAndFailsThreeSecondsLater()
    {
        Level(23);
        Do("drive no parking", "move -0.2 -0.005");

        Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
        // The 2.9 s and 0.2 s waits bracket the failure: the panel is hidden at 2.9 s and shown by
        // 3.1 s after the stop, while the car stays held by its kinematic rigidbody.
        Do("wait 2.9");
        Assert.False(Active("FailedPanel"));
        Do("wait 0.2");
        Assert.True(Active("FailedPanel"));
        Assert.DoesNotContain("more) Axis Worked", output.ToString());
    }

    [Fact]
    public void Police_ABreachedSignalOnLevel26StartsTheSirenThenFailsTheLevel()
    {
        Level(26);
        // Touching the breached signal on level 26 starts a delay: the siren is still disabled 2.9
        // s later and is playing by 3.1 s.
        Do("touch signal_breached", "wait 2.9");
        Assert.False(Get<AudioSource>("Siren").enabled);

        Do("wait 0.2");
        Assert.True(Get<AudioSource>("Siren").isPlaying);
        // The failure comes later still. At 11.9 s after the touch there is no panel, and at 12.1
        // s the panel is up and the siren has stopped, so failing silences it.
        Do("wait 8.8");
        Assert.False(Active("FailedPanel"));
        Do("wait 0.2");
        Assert.True(Active("FailedPanel"));
        Assert.False(Get<AudioSource>("Siren").isPlaying);
    }

    [Fact]
    public void MoveToNextLevel_ReloadsTheGameSceneAtNormalSpeed()
    {
        Level(5);
        GameObject before = Car;
        // Hitting a cone fails level 5, and by 3.1 s time is slowed to 0.0001 rather than stopped
        // at zero.
        Do("touch cone", "wait 3.1");
        Assert.Equal(0.0001f, Time.timeScale);

        // The click reloads the Game scene with a new car instance and restores a time scale of 1.
        // Level 5 is active again, so this button does not change the level.
        Do("click moveToNextLevel");

        Assert.Equal("Game", Engine.activeScene);
        Assert.NotSame(before, Car);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Active("Level 5"));
    }

    [Fact]
    public void LightMarkers_CollectedPaysTwentyOnce_SignalCheckTakesTenOnce()
    {
        Level(1);
        // Each marker is touched twice to show it counts once. The collected marker takes cash
        // from 0 to 20 with the count at 1. The signal check then takes 10, leaving 10, and swaps
        // the notification sprite.
        Do("touch trafficlightscollected", "touch trafficlightscollected");

        Assert.Equal(20, Cash);
        Assert.Equal(1, Gameplay.count);
        Assert.True(Active("NotificationImage"));
        Assert.Equal("trafficSignFollowed", Get<Image>("NotificationImage").sprite.name);

        Do("touch trafficsignalcheck", "touch trafficsignalcheck");
        Assert.Equal(10, Cash);
        Assert.Equal("trafficSignNotFollowed", Get<Image>("NotificationImage").sprite.name);
    }

    [Fact]
    public void LevelLoad_Level0HasTheWalkingTutorial_LaterLevelsStartInNeutralWithoutIt()
    {
        // Level 0 keeps the walking setup: the car has the enter/exit and sign-tutorial
        // components, the third-person controller is active, the tutorial panel is hidden and the
        // engine is off.
        Level(0);
        Assert.NotNull(Car.GetComponent<BCG_EnterExitVehicle>());
        Assert.NotNull(Car.GetComponent<TrafficSignsTutorial>());
        Assert.True(Active("Level 0") && Active("InstructionPanel") && Active("BCG_TPSController"));
        Assert.False(Active("PanelTut"));
        Assert.False(Car.GetComponent<RCC_CarControllerV3>().engineRunning);

        // The two-argument Level call spawns Heavy Car 4 at SpawnPoint 21. That level starts in
        // neutral with gear direction 1 and the scrollbar at 0.5, and the walking controller and
        // the enter/exit manager are gone.
        Level(21, 24);
        Assert.Equal("Heavy Car 4(Clone)", Car.name);
        Assert.Equal(Obj("SpawnPoint 21").transform.position, Car.transform.position);
        Assert.NotNull(Car.GetComponent<TutorialController>());
        Assert.StartsWith("Reverse Drive in S-Shape", Get<Text>("InstructionText").text);
        Assert.Equal(0.5f, Get<Scrollbar>("Scrollbar").value);
        Assert.Equal(1, Get<RCC_UIDashboardButton>("Gear").gearDirection);
        Assert.True(Car.GetComponent<RCC_CarControllerV3>().NGear);
        Assert.Null(GameObject.Find("BCG_TPSController"));
        Assert.Null(GameObject.Find("_BCGEnterExitManager"));
        Assert.False(Obj("PanelTut").activeSelf);
        Assert.False(Active("ControlsPanel"));
    }

    [Fact]
    public void Level0Tutorial_GettingInThenNextSeatBeltAndDriveStepThePanels()
    {
        Level(0);
        // Closing the instructions and getting into the car opens the controls and the first
        // tutorial panel, with the car in neutral and the exit button hidden.
        Do("click tutorialCrossFunction", "interact");
        Assert.True(Active("ControlsPanel") && Active("Tutorial0Panel"));
        Assert.False(Active("ExitInteractBtn"));
        Assert.True(Car.GetComponent<RCC_CarControllerV3>().NGear);
        Assert.Equal(1, Get<RCC_UIDashboardButton>("Gear").gearDirection);

        // Each step moves to the next panel. Next gives panel 1, the seat belt gives panel 2 and
        // sets PlayerController.seatBelt with the belt-on sprite, and shifting to drive gives
        // panel 3.
        Do("click NextBtnOfTutorial");
        Assert.True(Active("Tutorial1Panel"));
        Assert.False(Active("Tutorial0Panel"));
        Do("click seat_Belt");
        Assert.True(Active("Tutorial2Panel"));
        Assert.True(PlayerController.seatBelt);
        Assert.Equal("beltOn", Get<Image>("SeatBelt").sprite.name);
        Do("shift D");
        Assert.True(Active("Tutorial3Panel"));
        Assert.False(Active("Tutorial2Panel"));
        // TutorialKey stays 0 while the tutorial runs and becomes 1 only after the last Next on
        // panel 5.
        Assert.Equal(0, PlayerPrefs.GetInt("TutorialKey"));

        Do("click NextBtnOfTutorial", "click NextBtnOfTutorial");
        Assert.True(Active("Tutorial5Panel"));
        Do("click NextBtnOfTutorial");
        Assert.False(Active("Tutorial5Panel"));
        Assert.Equal(1, PlayerPrefs.GetInt("TutorialKey"));
        // The engine is still off 1.5 s after the tutorial ends, so finishing the tutorial does
        // not start it.
        Do("wait 1.5");
        Assert.False(Car.GetComponent<RCC_CarControllerV3>().engineRunning);
    }

    [Fact]
    public void Hints_FirstHintOnceTheInstructionsClose_DriveEndsThem()
    {
        // On level 5 the hint panel stays hidden until the instructions close. Next then jumps
        // straight to panel 2, and shifting to drive closes it and leaves nextBtnCounter at 6.
        Level(5);
        Assert.False(Active("Tutorial0Panel"));
        Do("click tutorialCrossFunction");
        Assert.True(Active("Tutorial0Panel"));

        Do("click NextBtnOfTutorial");
        Assert.True(Active("Tutorial2Panel"));
        Do("shift D");
        Assert.False(Active("Tutorial2Panel"));
        Assert.Equal(6, Gameplay.nextBtnCounter);
    }

    [Fact]
    public void TutorialCross_ClosesTheInstructions_Level0ShowsJoystick_OthersShowControls()
    {
        // On level 0 the close button hides the info panel and enables the move joystick and
        // interact images, but leaves the controls panel off.
        Level(0);
        Assert.False(Get<Image>("MoveJoystick").enabled);
        Do("click tutorialCrossFunction");
        Assert.False(Active("Level Info Panel"));
        Assert.False(Obj("InstructionPanel").activeSelf);
        Assert.True(Get<Image>("MoveJoystick").enabled && Get<Image>("Interact").enabled);
        Assert.False(Active("ControlsPanel"));

        Level(3);
        // On level 3 the close button shows the controls panel instead. The second click is
        // refused as hidden or locked, so the button works once per load.
        Do("click tutorialCrossFunction", "click tutorialCrossFunction");
        Assert.False(Active("Level Info Panel"));
        Assert.True(Active("ControlsPanel"));
        Assert.Contains("The tutorialCrossFunction button is hidden or locked", output.ToString());
    }

    [Fact]
    public void TrafficLights_SwitchEachSignalLevelsBreachAndFollowMarkers()
    {
        // Each listed signal level starts with the breached marker active. Turning red off and
        // green on activates the followed marker and deactivates the second child of the halo's
        // parent.
        foreach (int level in new[] { 3, 9, 13, 15, 20, 25, 26, 32, 33, 34 })
        {
            Level(level);
            Assert.True(Active("signal_breached"));
            Do("off red", "on green");
            Assert.True(Active("signal_followed"), "level " + level);
            Assert.False(Obj("Halo").transform.parent.GetChild(1).gameObject.activeSelf, "level " + level);
        }
        // The loop ends on level 34, whose two extra lights must both turn green before the
        // breached marker goes away.
        Do("off red1", "on green1", "off red2", "on green2");
        Assert.False(Active("signal_breached"));
    }

    [Fact]
    public void ClearAndFail_ShowTheirPanelHideControlsAndStopTime()
    {
        Level(5);
        Do("click clear_Function");
        // Level 5 has no clear button to click, so a clear can only come from parking.
        Assert.Contains("No button for clear_Function", output.ToString());
        Do("click tutorialCrossFunction", "drive parking spot", "wait 3.1");
        // The clear panel shows within 3.1 s of parking and hides the controls. Time drops to
        // 0.0001 only by 4.6 s, together with an interstitial ad.
        Assert.True(Active("ClearPanel"));
        Assert.False(Active("ControlsPanel"));
        Do("wait 1.5");
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Contains("Ad: interstitial shown", output.ToString());

        Level(5);
        Do("click tutorialCrossFunction", "touch cone", "wait 2.9");
        // The fail panel is already up 2.9 s after the cone while time still runs at 1, and the
        // slowdown lands by 3.1 s.
        Assert.True(Active("FailedPanel"));
        Assert.False(Active("ControlsPanel"));
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.2");
        Assert.Equal(0.0001f, Time.timeScale);
    }

    [Fact]
    public void PauseAndResume()
    {
        Level(5);
        // Pausing shows the pause panel, and after 1 s time is at 0.0001. Resuming restores a time
        // scale of 1 and brings back the controls.
        Do("click tutorialCrossFunction", "click pause_Function", "wait 1");
        Assert.True(Active("PausePanel"));
        Assert.False(Active("ControlsPanel"));
        Assert.Equal(0.0001f, Time.timeScale);

        Do("click resume_Function");
        Assert.False(Active("PausePanel"));
        Assert.True(Active("ControlsPanel"));
        Assert.Equal(1, Time.timeScale);

        // Resuming 0.5 s after a pause and then waiting another second leaves time at 1, so the
        // slowdown still pending from the pause must not land after the resume.
        Do("click pause_Function", "wait 0.5", "click resume_Function", "wait 1");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartMenuNextAndSkip_LoadTheirScenes()
    {
        Level(5);
        // The car is moved away first so the test can see restart put it back at SpawnPoint 5.
        Do("move 5 5", "click tutorialCrossFunction", "click pause_Function", "click restart_Function");
        Assert.Equal(Obj("SpawnPoint 5").transform.position, Car.transform.position);

        // Clearing and then pressing Next raises LevelID from 5 to 6. Failing and then skipping
        // plays a rewarded video and raises it to 7.
        Do("click tutorialCrossFunction", "drive parking spot", "wait 3.1", "click next");
        Assert.Equal(6, PlayerPrefs.GetInt("LevelID"));
        Assert.True(Active("Level 6"));

        Do("click tutorialCrossFunction", "touch cone", "click skip_Function");
        Assert.Contains("Advertisement.Show: rewardedVideo", output.ToString());
        Assert.Equal(7, PlayerPrefs.GetInt("LevelID"));
        Assert.True(Active("Level 7"));

        // The menu button loads the Menu scene and restores time from 0.0001 to 1.
        Do("click tutorialCrossFunction", "click pause_Function", "wait 1.1");
        Assert.Equal(0.0001f, Time.timeScale);
        Do("click menu_Function");
        Assert.Equal("Menu", Engine.activeScene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void QualityChangeOption_Cycles0235()
    {
        Level(1);
        Do("click tutorialCrossFunction", "click pause_Function");
        // Each click steps through quality levels 0, 2, 3 and 5 and then wraps back to 0; the
        // first click already gives 0.
        foreach (int quality in new[] { 0, 2, 3, 5, 0 })
        {
            Do("click QualityChangeOption");
            Assert.Equal(quality, QualitySettings.GetQualityLevel());
        }
    }

    [Fact]
    public void Buttons_MirrorHornEngineSpritesTimeAdsAndClosePanel()
    {
        Level(0);
        // Mirror on shows the mirror image, the off button and the second mirror, and mirror off
        // reverses all three.
        Do("interact", "click MirrorOn");
        Assert.True(Active("ImgMirror") && Active("MirrorBtnOff") && Active("Mirror 2"));
        Assert.False(Active("MirrorBtnOn"));
        Do("click Mirroroff");
        Assert.False(Active("ImgMirror") || Active("MirrorBtnOff") || Active("Mirror 2"));
        Assert.True(Active("MirrorBtnOn"));

        Do("click hornPlay");
        Assert.True(Get<AudioSource>("Horn").isPlaying);

        // Each engine sprite name follows the clicked state, and the engine-off sprite also makes
        // the button non-interactable.
        Do("click changeToEngineOnSprite");
        Assert.Equal("engineStart", Get<Image>("Start/Kill Engine Button").sprite.name);
        Do("click changeToEngineOffSprite");
        Assert.Equal("engineOff", Get<Image>("Start/Kill Engine Button").sprite.name);
        Assert.False(Get<Button>("Start/Kill Engine Button").interactable);

        // Closing the stop-sign info panel frees the car and brings the controls back.
        Do("touch Stop Sign", "click closePanel");
        Assert.False(Car.GetComponent<Rigidbody>().isKinematic);
        Assert.True(Active("ControlsPanel"));
        Assert.False(Active("InfoTutPanel"));

        // SetTimeScale0 gives 0.0001 while the instructions are open. After they close, the same
        // click leaves time at 1.
        Do("click SetTimeScale0");
        Assert.Equal(0.0001f, Time.timeScale);
        Do("click tutorialCrossFunction", "click SetTimeScale0");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("InstructionPanel"));

        Do("click pause_Function");
        // Clearing the output first means the assertion sees only what the ShowAds click logs.
        output.GetStringBuilder().Clear();
        Do("click ShowAds");
        Assert.Contains("Ad: interstitial shown", output.ToString());
    }

    [Fact]
    public void Cash_IsShownInTheGame()
    {
        Level(1);
        // Cash is set after the level loads, and the 0.02 s wait gives the scene a frame to copy
        // it into the coin text.
        PlayerPrefs.SetInt("Cash", 321);
        Do("wait 0.02");
        Assert.Equal("321", Get<Text>("CoinsText").text);
    }
}
