using System;
using UnityEngine;
using Xunit;

public class MenuControllerTests : GameTest
{
    [Theory]
    [InlineData(3, 4)]
    [InlineData(7, 7)]
    public void MenuOpensWithTheProgressFloorAudioDefaultsAndPanelsHidden(int stored, int completed)
    {
        // A stored 3 is raised to 4 when the menu opens, while a stored 7 stays 7.
        PlayerPrefs.SetInt("completed", stored);
        // The flag is set as if a race had just ended, so the menu's own clearing can be checked.
        RaceManager.fromGamePlay = true;
        MenuController menu = Scenes.MainMenu();
        Assert.Equal(completed, PlayerPrefs.GetInt("completed"));
        // When nothing is stored, music and sound both open as "ON".
        Assert.Equal("ON", PlayerPrefs.GetString("MusicStatus"));
        Assert.Equal("ON", PlayerPrefs.GetString("SoundStatus"));
        Assert.False(menu.Qpanal.activeSelf);
        Assert.False(menu.Settingcanvas.activeSelf);
        Assert.False(RaceManager.fromGamePlay);
    }

    [Fact]
    public void PlayCallsTheAdClicksAndLoadsTheStore()
    {
        MenuController menu = Scenes.MainMenu();
        // Play sends one Ad2Func to the phone, plays one click on the menu's own AudioSource and
        // loads "store".
        menu.Play();
        Assert.Equal(new[] { Activity("Ad2Func()") }, AndroidJavaObject.calls);
        Assert.Equal(new[] { Scenes.click }, menu.GetComponent<AudioSource>().played);
        Assert.Equal("store", Application.loadedLevelName);
    }

    [Fact]
    public void SettingOpensThePanelAndBackOrEscapeClosesIt()
    {
        MenuController menu = Scenes.MainMenu();
        foreach (Action close in new Action[] { menu.back_setting, () => Input.Press(KeyCode.Escape, menu.gameObject) })
        {
            menu.setting();
            Assert.True(menu.Settingcanvas.activeSelf);
            Assert.False(menu.menu.activeSelf);
            close();
            Assert.False(menu.Settingcanvas.activeSelf);
            Assert.True(menu.menu.activeSelf);
        }
        // Each round of opening and closing settings reaches the phone with one Ad2Func, so two
        // rounds give two calls.
        Assert.Equal(new[] { Activity("Ad2Func()"), Activity("Ad2Func()") }, AndroidJavaObject.calls);
    }

    [Fact]
    public void EscapeOnTheBareMenuOrQuitAsksTheExitDialogAndQuitYesQuits()
    {
        MenuController menu = Scenes.MainMenu();
        // Escape on the bare menu and Quit both only ask the phone for its exit dialog, and
        // neither quits on its own.
        Input.Press(KeyCode.Escape, menu.gameObject);
        menu.Quit();
        Assert.Equal(new[] { Activity("ExitCallBack()"), Activity("ExitCallBack()") }, AndroidJavaObject.calls);
        Assert.False(Application.quitAsked);
        // Only QuitYes reaches Application.Quit, which sets quitAsked.
        menu.QuitYes();
        Assert.True(Application.quitAsked);
    }

    [Fact]
    public void QuitNoOrEscapeClosesTheQuitPanel()
    {
        MenuController menu = Scenes.MainMenu();
        foreach (Action close in new Action[] { menu.QuitNo, () => Input.Press(KeyCode.Escape, menu.gameObject) })
        {
            // The quit-panel state is set by hand: panel shown, title and menu hidden. Closing it
            // must bring title and menu back.
            menu.Qpanal.SetActive(true);
            menu.title.SetActive(false);
            menu.menu.SetActive(false);
            close();
            Assert.False(menu.Qpanal.activeSelf);
            Assert.True(menu.title.activeSelf);
            Assert.True(menu.menu.activeSelf);
        }
        // Closing the quit panel never reaches the phone.
        Assert.Empty(AndroidJavaObject.calls);
    }

    [Fact]
    public void MorePrivacyAndSupportReachThePhone()
    {
        MenuController menu = Scenes.MainMenu();
        menu.more();
        menu.Privacy();
        menu.Kefu();
        // The calls are checked in order: more gives MoreGame, Privacy gives Yinsi and Kefu gives
        // KeFu.
        Assert.Equal(new[] { Activity("MoreGame()"), Activity("Yinsi()"), Activity("KeFu()") }, AndroidJavaObject.calls);
    }
}

public class AudioTests : GameTest
{
    [Fact]
    public void TogglesFlipTheIconsAndTheMusicSource()
    {
        Scenes.MainMenu();
        // The settings are found by the "audio" object's name, which works only while that object
        // is active.
        audio settings = GameObject.Find("audio").GetComponent<audio>();
        // The first round flips the "ON" defaults to "OFF", and the second flips them back.
        foreach (string state in new[] { "OFF", "ON" })
        {
            settings.SoundChange();
            settings.MusicChange();
            Assert.Equal(state, PlayerPrefs.GetString("SoundStatus"));
            Assert.Equal(state, PlayerPrefs.GetString("MusicStatus"));
            // Sprite doesn't override Equals, so this compares the very sprite objects the scene
            // assigned.
            Assert.Equal(state == "ON" ? settings.SoundOn : settings.SoundOff, settings.soundButton.image.sprite);
            Assert.Equal(state == "ON" ? settings.MusicOn : settings.MusicOff, settings.musicButton.image.sprite);
            Assert.Equal(state == "ON", settings.MusicAudio.enabled);
        }
    }

    [Fact]
    public void StoredOffShowsOffIconsAndSilencesEveryClick()
    {
        PlayerPrefs.SetString("SoundStatus", "OFF");
        PlayerPrefs.SetString("MusicStatus", "OFF");
        MenuController menu = Scenes.MainMenu();
        audio settings = GameObject.Find("audio").GetComponent<audio>();
        Assert.Equal(settings.SoundOff, settings.soundButton.image.sprite);
        Assert.Equal(settings.MusicOff, settings.musicButton.image.sprite);
        Assert.False(settings.MusicAudio.enabled);
        // Both calls would click with sound on. The played list must stay empty.
        menu.setting();
        menu.QuitYes();
        Assert.Empty(menu.GetComponent<AudioSource>().played);
    }

    [Theory]
    [InlineData("ON", false, true)]
    [InlineData("OFF", true, false)]
    [InlineData(null, false, false)]
    public void SceneMusicFollowsTheStoredMusicStatus(string stored, bool sceneSet, bool playing)
    {
        // A null row stores nothing, so the music script finds no MusicStatus key.
        if (stored != null)
            PlayerPrefs.SetString("MusicStatus", stored);
        MusicController music = Scenes.Add<MusicController>("Music");
        AudioSource source = music.gameObject.AddComponent<AudioSource>();
        // The source starts in the opposite state to the stored status. "ON" must turn a disabled
        // source on, "OFF" must turn an enabled one off, and with nothing stored a disabled source
        // stays off.
        source.enabled = sceneSet;
        Scenes.Start(music);
        Assert.Equal(playing, source.enabled);
    }
}
