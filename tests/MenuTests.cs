using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void LevelButton_LoadsTheGameWithThatLevelsCarLevelAndInstructions()
    {
        PlayerPrefs.SetInt("SetCar", 3);
        Do("click level_2");

        Assert.Equal(1, PlayerPrefs.GetInt("LevelID"));
        Assert.Equal(1, PlayerPrefs.GetInt("TutorialKey"));
        Assert.Equal("Game", Engine.activeScene);
        Assert.Equal("Regular Car 4(Clone)", Car.name);
        Assert.Equal(Obj("SpawnPoint 1").transform.position.x, Car.transform.position.x);
        Assert.True(Active("Level 1"));
        Assert.False(Active("Level 2"));
        Assert.StartsWith("Lets Start Driving Test", Get<Text>("InstructionText").text);
    }
}
