/*
 * Drives the game through its Play base: each test loads a level, runs scripted speeds, touches,
 * clicks, stays and waits through Do, and then checks cash, PlayerController's static counter,
 * panels, sounds and the notification sprite. Cash carries over when a test loads another level,
 * so several checks compare against a snapshot taken just before the step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarTests : Play
{
    /// <summary>
    /// Gives the name of the sprite on NotificationImage, or "none" while that object is inactive.
    /// </summary>
    static string Notice { get { return Obj("NotificationImage").activeSelf ? Get<Image>("NotificationImage").sprite.name : "none"; } }

    [Fact]
    public void SeatBelt_OnIsNoticedAbove4_OffCostsTenAbove10_OnceALevel()
    {
        Level(5);
        Do("speed 9");
        Assert.Equal("none", Notice);
        Do("speed 11");
        Assert.Equal(-10, Cash);
        Assert.Equal("trafficSignNotFollowed", Notice);
        Assert.True(Get<AudioSource>("sound").isPlaying);
        // Dropping to 0 and rising to 30 again costs nothing more, because the fine comes once a
        // level.
        Do("speed 0", "speed 30");
        Assert.Equal(-10, Cash);

        // Reloading keeps the -10 in cash, and it stays there to the end of the test.
        Level(5);
        Do("click tutorialCrossFunction", "click seat_Belt", "speed 4");
        Assert.Equal("none", Notice);
        Do("speed 5", "speed 30");
        Assert.Equal("trafficSignFollowed", Notice);
        Assert.Equal(-10, Cash);
    }

    [Fact]
    public void Level11_ThreeTimesAbove45FailTheLevel()
    {
        Level(11);
        // These are three readings above 45 but only one rise past it, so the level must not fail
        // yet.
        Do("speed 46", "speed 47", "speed 46", "speed 45", "wait 1.5");
        Assert.False(Active("FailedPanel"));

        Do("speed 46", "speed 45", "speed 46", "speed 0", "wait 1.1");
        Assert.True(Active("FailedPanel"));
    }

    [Fact]
    public void Collisions_NoCollisionCostsTen_CollideDamages_ConeFails()
    {
        Level(0);
        Do("touch BCG_TPSController");
        Assert.Equal(0, Cash);
        Assert.Equal("none", Notice);

        Level(5);
        Do("touch wall");
        Assert.Equal(-10, Cash);
        Assert.Equal("trafficSignNotFollowed", Notice);

        Do("touch barrier");
        Assert.Equal(-20, Cash);
        Assert.Equal(0.969f, Get<Slider>("Slider").value, 3);
        Assert.False(Active("FailedPanel"));

        Do("touch cone");
        Assert.True(Active("FailedPanel"));
        Assert.Equal(-20, Cash);
    }

    [Fact]
    public void DamageBar_TurnsRedBelow03_AndFailsTwoSecondsAfterReachingZero()
    {
        Level(5);
        // If each hit takes 0.031, as the 0.969 after one barrier hit in the collision test
        // implies, hit 23 leaves 0.287, the first value below 0.3. Hit 33 would give -0.023, which
        // the slider clamps to 0.
        for (int hit = 1; hit <= 33; hit++)
        {
            Do("touch barrier");
            Assert.Equal(hit >= 23, Get<Image>("Fill").color.Equals(Color.red));
            Assert.Equal(hit == 33, Get<Slider>("Slider").value == 0);
        }
        Do("wait 1.9");
        Assert.False(Active("FailedPanel"));
        Do("wait 0.2");
        Assert.True(Active("FailedPanel"));
    }

    [Fact]
    public void RuleMarkers_EachScoresOnce()
    {
        Level(1);
        // Each row gives a marker, its cash change and its counter change; touching it twice
        // checks that it scores once and is then deactivated.
        object[,] rules =
        {
            { "YieldFollowed", 20, 0 }, { "YieldCheck", -10, 1 }, { "wrongway", -10, 0 }, { "u_turn_followed", 20, 0 },
            { "Stay_in_Line", -15, 1 }, { "disabled_parking", -10, 1 }, { "u_turn_Not_followed", -10, 1 },
            { "pedestrian_not_followed", -10, 1 }, { "round_about_followed", 30, 0 }, { "round_about_not_followed", -10, 1 },
        };
        for (int i = 0; i < rules.GetLength(0); i++)
        {
            int cash = Cash;
            int count = PlayerController.CounterValueInPlayerController;
            Do("touch " + rules[i, 0], "touch " + rules[i, 0]);
            Assert.Equal((int)rules[i, 1], Cash - cash);
            Assert.Equal((int)rules[i, 2], PlayerController.CounterValueInPlayerController - count);
            Assert.False(Active((string)rules[i, 0]));
        }
        Do("touch forArrowOn");
        Assert.True(Get<MeshRenderer>("Arrow3D").enabled);

        Level(9);
        int before = Cash;
        // Together these come to -5 cash and a counter of 2.
        Do("touch signal_breached", "touch signal_breached", "off red", "on green", "touch signal_followed");
        Assert.Equal(-5, Cash - before);
        Assert.Equal(2, PlayerController.CounterValueInPlayerController);
    }

    [Fact]
    public void Blinkers_RightOrLeftMarkerPaysWithItsIndicatorOn_CostsWithout()
    {
        Level(1);
        Do("blink right", "touch right_indicator", "touch left_indicator");
        Assert.Equal(10, Cash);
        Assert.Equal(1, PlayerController.CounterValueInPlayerController);
        Assert.Equal("trafficSignNotFollowed", Notice);

        Level(1);
        Do("blink left", "touch left_indicator", "touch right_indicator");
        Assert.Equal(20, Cash);
        // The counter is 1 again after reloading while cash went from 10 to 20, so reloading
        // resets the counter but not the cash.
        Assert.Equal(1, PlayerController.CounterValueInPlayerController);
        Assert.False(Get<BoxCollider>("left_indicator").enabled);
    }

    [Fact]
    public void SpeedChecks_40AndSchool25_ScoreOnlyAboveTheirLimits()
    {
        Level(1);
        Do("speed 40", "touch check_speed");
        Assert.Equal(0, PlayerController.CounterValueInPlayerController);
        Assert.True(Active("check_speed"));
        Do("speed 41", "touch check_speed", "touch check_speed");
        Assert.Equal(1, PlayerController.CounterValueInPlayerController);
        Assert.False(Active("check_speed"));

        int cash = Cash;
        // At 25 the school point pays 15 once over two touches, leaves the counter alone and stays
        // active. This is unlike check_speed, which is spent once it scores.
        Do("speed 25", "touch speed_check_point", "touch speed_check_point");
        Assert.Equal(15, Cash - cash);
        Assert.Equal(1, PlayerController.CounterValueInPlayerController);
        Assert.True(Active("speed_check_point"));

        Level(1);
        Do("speed 26");
        cash = Cash;
        Do("touch speed_check_point");
        Assert.Equal(-15, Cash - cash);
        Assert.Equal(1, PlayerController.CounterValueInPlayerController);
        Assert.False(Active("speed_check_point"));
    }

    [Fact]
    public void Staying_ParkingTimerRunsDown_EmergencyLaneSirenResetsOnLeaving()
    {
        Level(24);
        PlayerController car = Car.GetComponent<PlayerController>();
        Do("stay parking spot 1");
        Assert.Equal(2f, car.complete_time, 1);

        Do("stay E-LaneTrig 0.5");
        Assert.True(Get<AudioSource>("AmbulanceSiren").isPlaying);
        Do("leave E-LaneTrig");
        Assert.False(Get<AudioSource>("AmbulanceSiren").isPlaying);

        // Clearing the captured output leaves only this stay's lines, so "start time is 0.02"
        // shows the timer began from zero again after leaving.
        output.GetStringBuilder().Clear();
        Do("stay E-LaneTrig 0.02");
        Assert.Contains("start time is 0.02", output.ToString());
    }
}
