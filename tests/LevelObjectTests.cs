/*
 * Checks level objects in the Game scene: parking spots, the pedestrian crossing, sign-tutorial
 * signs, a look-at object, a target indicator and a scrolling texture. Each test loads a level,
 * scripts touches, moves, shifts and waits, and reads panels, prefs and logged output. Parking
 * clears or fails about three seconds after the stop, and a clear writes 2 to that level's locked
 * pref.
 */
using UnityEngine;
using Xunit;

public class LevelObjectTests : Play
{
    [Fact]
    public void Parking_InTheSpotInNeutral_HoldsTheCarClearsAndMarksTheLevelPassed()
    {
        // Parking in neutral holds the car at once. The clear lands between 2.9 and 3.1 s and sets
        // locked2 to 2.
        Level(2);
        Do("shift N", "drive parking spot");
        Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
        Do("wait 2.9");
        Assert.False(Active("ClearPanel"));
        Do("wait 0.2");
        Assert.True(Active("ClearPanel"));
        Assert.Equal(2, PlayerPrefs.GetInt("locked2"));
        Assert.DoesNotContain("more) Cleared/Failed", output.ToString());
    }

    [Fact]
    public void Parking_InDriveWaits_TooManyBreaksOrAnUnlistedLevelFails()
    {
        Level(2);
        Do("shift D", "drive parking spot", "wait 4");
        // A stop in drive is not accepted: after 4 s only the gear hint shows, with neither panel.
        Assert.True(Active("GearChangerIndication"));
        Assert.False(Active("ClearPanel") || Active("FailedPanel"));

        // Four rule breaks before shifting to neutral turn the parking into a failure, and locked2
        // stays 0.
        Do("touch YieldCheck", "touch Stay_in_Line", "touch wrongway", "touch disabled_parking", "shift N", "wait 3.1");
        Assert.True(Active("FailedPanel"));
        Assert.False(Active("ClearPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("locked2"));

        Level(8);
        // Level 8 fails even after a stop in neutral on the spot, and locked8 stays 0.
        Do("shift N", "drive parking spot", "wait 3.1");
        Assert.True(Active("FailedPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("locked8"));
    }

    [Fact]
    public void Pedestrian_ReachingTheCrossingArmsTheFollowedMarker_AndLeaves3sLater()
    {
        Level(6);
        // The pedestrian reaching the crossing swaps which marker collider is enabled. The
        // pedestrian leaves between 2.9 and 3.1 s later.
        Do("touch pedestrian_triger pedestrian");
        Assert.True(Get<BoxCollider>("pedestrian_followed").enabled);
        Assert.False(Get<BoxCollider>("pedestrian_not_followed").enabled);
        Do("wait 2.9");
        Assert.True(Active("pedestrian"));
        Do("wait 0.2");
        Assert.False(Active("pedestrian"));
    }

    [Fact]
    public void SignTutorial_EachSignShowsItsPanelAndHoldsTheCarFor7s_FinalShowsSignals()
    {
        Level(0);
        Vector3 at = Car.transform.position;
        // The move right after the touch shows that the held car does not move. The hold ends
        // between 6.9 and 7.1 s, and the panel and its camera hide with it.
        Do("touch TwoWay Sign", "move 1 1");
        Assert.True(Active("2WayPanel") && Active("CameraForTwoWay"));
        Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(at, Car.transform.position);
        Assert.Contains("The car is held and stays put", output.ToString());
        Do("wait 6.9");
        Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
        Do("wait 0.2");
        Assert.False(Car.GetComponent<Rigidbody>().isKinematic);
        Assert.False(Active("2WayPanel") || Active("CameraForTwoWay"));

        Do("touch Yielding Sign");
        Assert.True(Active("YieldPanel"));
        Do("wait 7.1");
        Assert.False(Active("YieldPanel"));

        // The final sign shows the signals panel without holding the car, and that panel also
        // hides by 7.1 s.
        Do("touch Final Sign");
        Assert.True(Active("SignalsPanel"));
        Assert.False(Car.GetComponent<Rigidbody>().isKinematic);
        Do("wait 7.1");
        Assert.False(Active("SignalsPanel"));
    }

    [Fact]
    public void LookAtCarFacesTheCar_TargetIndicatorPointsAtTheLastActiveTarget_TextureScrolls()
    {
        Level(1);
        // Each Shown string records a show command's output before the move, so the end of the
        // test can check that all three objects changed.
        string[] shown = { Shown("LookAtCar"), Shown("targetindicator"), Shown("ScrollTexture") };
        Vector3 toCar = Car.transform.position - Obj("LookAtCar").transform.position;
        Vector3 facing = Obj("LookAtCar").transform.forward;
        // LookAtCar's forward vector matches the unit vector towards the car in x and z, to three
        // decimals.
        Assert.Equal(toCar.x / toCar.magnitude, facing.x, 3);
        Assert.Equal(toCar.z / toCar.magnitude, facing.z, 3);
        Assert.True(Obj("targetindicator").transform.forward.x < -0.3f);

        // After the car moves 20 in x and Target B turns off, the indicator turns towards positive
        // x within a second. The texture offset in y equals the time multiplied by 0.5.
        Do("move 20 0", "off Target B", "wait 1");
        Assert.True(Obj("targetindicator").transform.forward.x > 0.1f);
        Assert.Equal(Time.time * 0.5f, Get<Renderer>("ScrollTexture").material.mainTextureOffset.y, 3);
        Assert.NotEqual(shown[0], Shown("LookAtCar"));
        Assert.NotEqual(shown[1], Shown("targetindicator"));
        Assert.NotEqual(shown[2], Shown("ScrollTexture"));
    }

    string Shown(string name)
    {
        // Clearing the output first leaves only the show command's text in the result.
        output.GetStringBuilder().Clear();
        Do("show " + name);
        return output.ToString();
    }

    [Fact]
    public void ParkingBehaviour1_NotesTheCarEntering()
    {
        Level(1);
        // Touching the spot alone logs the entry but does not clear. The clear also needs a touch
        // from an object tagged 1.
        Do("touch parking spot 1");
        Assert.Contains("Player Entered", output.ToString());
        Assert.False(Active("ClearPanel"));

        new GameObject("Corner") { tag = "1" }.AddComponent<BoxCollider>();
        Do("touch parking spot 1 Corner");
        Assert.True(Active("ClearPanel"));
    }
}
