/*
 * Drives the level selection scene from the menu: which level buttons ULockLevel unlocks, what
 * choosing a level saves and shows, the mission text typed out over time, and the loading path
 * into the game scene or back to the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelSelectionTests
{
    [Fact]
    public void LevelButtonsUnlockUpToTheSavedLevel()
    {
        Start("WHITE", ("ULockLevel", 2));
        Do("click Play");
        Assert.True(Obj("Level2").GetComponent<Button>().enabled);
        Assert.False(Active("Lock2"));
        Assert.False(Obj("Level3").GetComponent<Button>().enabled);
        Assert.True(Active("Lock3"));
        // A click on a locked button saves nothing, so Level still reads 0.
        Do("click Level3");
        Assert.Equal(0, Pref("Level"));
    }

    [Fact]
    public void AddrunIsRecordedOnceTheLastLevelIsTwoOrMore()
    {
        // addrun stays 0 with Level 1 saved and becomes 1 with Level 2 once the selection scene
        // opens.
        Start("WHITE", ("Level", 1));
        Do("click Play");
        Assert.Equal(0, Pref("addrun"));
        Start("WHITE", ("Level", 2), ("ULockLevel", 2));
        Do("click Play");
        Assert.Equal(1, Pref("addrun"));
    }

    [Fact]
    public void ChoosingALevelSavesItShowsItsPreviewAndTypesItsMission()
    {
        Start("WHITE", ("ULockLevel", 5));
        // The mission is typed out: incomplete right after the click, complete a second later.
        Do("click Play", "wait 2", "click Level3");
        Assert.Equal(3, Pref("Level"));
        Assert.True(Active("Preview3"));
        Assert.False(Active("Preview5"));
        Assert.NotEqual("Mission of level 3", Text("MissionText"));
        Do("wait 1");
        Assert.Equal("Mission of level 3", Text("MissionText"));
        // A press while typing starts the new level's mission over.
        Do("click Level4", "click Level2", "wait 1");
        Assert.Equal(2, Pref("Level"));
        Assert.True(Active("Preview2"));
        Assert.Equal("Mission of level 2", Text("MissionText"));
    }

    [Fact]
    public void MissionButtonTypesTheMissionIntoThePopup()
    {
        Start("WHITE", ("Level", 1), ("ULockLevel", 1));
        Do("click Play", "wait 2", "click Mission", "wait 1");
        Assert.True(Active("MissionPopup"));
        Assert.Equal("Mission of level 1", Text("PopupMissionText"));
    }

    [Fact]
    public void PlayLoadsTheLevelWhenTheBarIsFullAndBackReturnsToTheMenu()
    {
        Start();
        Do("click Play", "click play");
        Assert.True(Active("LoadingPanel"));
        Assert.False(Active("LevelPanel"));
        // The game scene loads between 1.5 and 2.1 seconds after play, once the loading bar fills.
        Do("wait 1.5");
        Assert.Equal("LevelSelection", Engine.sceneName);
        Do("wait 0.6");
        Assert.Equal("GamePlay 3", Engine.sceneName);
        Start();
        Do("click Play", "click BackBtn");
        Assert.Equal("Menu", Engine.sceneName);
    }
}
