using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class levelSelectionTests : GameTest
{
    [Fact]
    public void OpensOnTheLevelListAndAfterARaceHidesModelSelection()
    {
        // A fresh start shows both the level list and model selection.
        levelSelection levels = Scenes.LevelSelection();
        Assert.True(levels.LevelSelectionPanel.activeSelf);
        Assert.True(levels.ModelSelectionPanel.activeSelf);
        Application.LoadLevel("level1");
        // RaceManager's Start sets fromGamePlay, as if a race had begun.
        Scenes.Start(Scenes.Add<RaceManager>("RaceManager"));
        // Loading a level removes the RaceManager object. The static flag lives on, and the next
        // level select reads it.
        Application.LoadLevel("Levelselection");
        levels = Scenes.LevelSelection();
        Assert.True(levels.LevelSelectionPanel.activeSelf);
        Assert.False(levels.ModelSelectionPanel.activeSelf);
        // Coming back from a race also clears the flag, so the next visit opens normally.
        Assert.False(RaceManager.fromGamePlay);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    public void EachLevelOpensAtItsThresholdAndALockedPickKeepsTheLastOpenChoice(int level)
    {
        levelSelection levels = Scenes.LevelSelection();
        levels.lvl1();
        // The stored count is two more than the level, for example 4 for level 2, and the pick
        // stays locked. One more, 5 for level 2, opens it.
        PlayerPrefs.SetInt("completed", level + 2);
        // The lvlN method is chosen by name, so one theory covers levels 2 to 8.
        levels.gameObject.SendMessage("lvl" + level);
        Assert.True(levels.lockbtn.activeSelf);
        Assert.False(levels.unlokbtn.activeSelf);
        // A locked pick leaves the earlier lvl1 choice in place.
        Assert.Equal("level1", levelSelection.loadlevel);
        PlayerPrefs.SetInt("completed", level + 3);
        levels.gameObject.SendMessage("lvl" + level);
        Assert.False(levels.lockbtn.activeSelf);
        Assert.True(levels.unlokbtn.activeSelf);
        Assert.Equal("level" + level, levelSelection.loadlevel);
    }

    [Fact]
    public void EachPickMovesTheGlowOntoItsButton()
    {
        levelSelection levels = Scenes.LevelSelection();
        RectTransform glow = levels.glow.GetComponent<RectTransform>();
        // The levels are picked as lvl1 through lvl8 in order, and the glow's place is read after
        // each pick, so places[1] is the place after the lvl2 pick.
        Vector3[] places = Enumerable.Range(1, 8).Select(n =>
        {
            levels.gameObject.SendMessage("lvl" + n);
            return glow.localPosition;
        }).ToArray();
        Assert.Equal(new Vector3(-273f, 8f, 0), places[1]);
        // Vector3 is compared field by field, so eight distinct places means no two buttons share
        // a spot.
        Assert.Equal(8, places.Distinct().Count());
    }

    [Fact]
    public void NextStartsTheChosenLevelFourSecondsIntoTheLoadingScene()
    {
        levelSelection levels = Scenes.LevelSelection();
        // With no level chosen, next loads nothing, and the level name stays the empty one from
        // GameTest.
        levels.next();
        Assert.Equal(string.Empty, Application.loadedLevelName);
        levels.lvl1();
        levels.next();
        Assert.Equal("loadingScene", Application.loadedLevelName);
        // With timeScale 0, Time.Pass would add no time. The load is still expected after 3.5 +
        // 0.5 s, so the loading scene must leave time running.
        Time.timeScale = 0;
        Scenes.Loading();
        Time.Pass(3.5f);
        Assert.Equal("loadingScene", Application.loadedLevelName);
        // The Invoke is due 4 s after the loading scene started, counted from Time.time. Time.time
        // keeps growing across checks, so only the gap matters.
        Time.Pass(0.5f);
        Assert.Equal("level1", Application.loadedLevelName);
    }

    [Fact]
    public void PracticeModeLoadsPracticeThroughItsLoadingScene()
    {
        // Practice mode goes through its own loading scene, not the career loading scene.
        Scenes.LevelSelection().practicemode();
        Assert.Equal("practiceModLodingScene", Application.loadedLevelName);
        Scenes.PracticeLoading();
        Time.Pass(4);
        Assert.Equal("Practice", Application.loadedLevelName);
    }

    [Fact]
    public void CareerModeShowsTheLevelList()
    {
        levelSelection levels = Scenes.LevelSelection();
        // The list is hidden first, so careermode itself has to show it.
        levels.LevelSelectionPanel.SetActive(false);
        levels.careermode();
        Assert.True(levels.LevelSelectionPanel.activeSelf);
        Assert.False(levels.ModelSelectionPanel.activeSelf);
    }

    [Fact]
    public void BackBack1AndEscapeLoadTheMenu()
    {
        Action<levelSelection>[] leaves =
        {
            levels => levels.back(),
            levels => levels.back1(),
            levels => Input.Press(KeyCode.Escape, levels.gameObject),
            levels =>
            {
                // Escape is also tried while the level list is hidden, because that is a different
                // panel state.
                levels.LevelSelectionPanel.SetActive(false);
                Input.Press(KeyCode.Escape, levels.gameObject);
            },
        };
        foreach (Action<levelSelection> leave in leaves)
        {
            // Reloading before each way clears the last round's objects and its "Mainmenu" name,
            // so each round must load the menu by itself.
            Application.LoadLevel("Levelselection");
            leave(Scenes.LevelSelection());
            Assert.Equal("Mainmenu", Application.loadedLevelName);
        }
    }

    [Fact]
    public void WatchedVideoUnlocksTheNextLevelOnce()
    {
        PlayerPrefs.SetInt("completed", 4);
        levelSelection levels = Scenes.LevelSelection();
        // Asking for the reward only sends the ad request. The count stays at 4 until the phone
        // replies.
        levels.UnlockNextLevel();
        Assert.Equal(new[] { Activity("CallAdEvent(VideoClick)") }, AndroidJavaObject.calls);
        Assert.Equal(4, PlayerPrefs.GetInt("completed"));
        Scenes.VideoWatched();
        // The bridge drops its callback after the first reply, so the second reply changes
        // nothing: 4 becomes 5, not 6.
        Scenes.VideoWatched();
        Assert.Equal(5, PlayerPrefs.GetInt("completed"));
    }
}
