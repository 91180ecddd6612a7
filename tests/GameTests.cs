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
        Do("wait 2.9");
        Assert.False(Active("FailedPanel"));
        Do("wait 0.2");
        Assert.True(Active("FailedPanel"));
    }

    [Fact]
    public void Police_ABreachedSignalOnLevel26StartsTheSirenThenFailsTheLevel()
    {
        Level(26);
        Do("touch signal_breached", "wait 2.9");
        Assert.False(Get<AudioSource>("Siren").enabled);

        Do("wait 0.2");
        Assert.True(Get<AudioSource>("Siren").enabled);
        Do("wait 8.8");
        Assert.False(Active("FailedPanel"));
        Do("wait 0.2");
        Assert.True(Active("FailedPanel"));
        Assert.False(Get<AudioSource>("Siren").enabled);
    }

    [Fact]
    public void MoveToNextLevel_ReloadsTheGameSceneAtNormalSpeed()
    {
        Level(5);
        GameObject before = Car;
        Time.timeScale = 0.0001f;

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
        Do("touch trafficlightscollected", "touch trafficlightscollected");

        Assert.Equal(20, Cash);
        Assert.Equal(1, Gameplay.count);
        Assert.True(Active("NotificationImage"));
        Assert.Equal("trafficSignFollowed", Get<Image>("NotificationImage").sprite.name);

        Do("touch trafficsignalcheck", "touch trafficsignalcheck");
        Assert.Equal(10, Cash);
        Assert.Equal("trafficSignNotFollowed", Get<Image>("NotificationImage").sprite.name);
    }
}
