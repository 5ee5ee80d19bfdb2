using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part on the stand-in engine: makes each scene's objects with the fields that the
/// scene would fill, then sends Awake and Start, as Unity does when it loads a scene.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// One clip is shared by every scene, so a check can compare what an AudioSource played against
    /// Scenes.click.
    /// </summary>
    public static readonly AudioClip click = new AudioClip { name = "click" };

    /// <summary>
    /// Objects made inactive here can't be reached by GameObject.Find or FindWithTag, because both
    /// skip objects that are not active.
    /// </summary>
    public static GameObject Object(string name, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.SetActive(active);
        return made;
    }

    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    // Awake on every part first, then Start.
    public static void Start(params Component[] parts)
    {
        // All parts get Awake before any part gets Start, so a Start can read what another part's
        // Awake set. SendMessage reaches every component on the object, and components without
        // that method, such as Transform, are skipped.
        foreach (Component part in parts)
            part.gameObject.SendMessage("Awake");
        foreach (Component part in parts)
            part.gameObject.SendMessage("Start");
    }

    // The bridge to the phone, made once when the game starts and kept through scene loads.
    public static AndroidTool Phone()
    {
        // The bridge's Awake marks it to be kept on load, so it survives LoadLevel and later calls
        // reuse AndroidTool.single instead of making a second one.
        if (AndroidTool.single == null)
            Start(Add<AndroidTool>("AndroidTool"));
        return AndroidTool.single;
    }

    // The phone reports a rewarded video watched to the end, as UnitySendMessage does.
    public static void VideoWatched() => GameObject.Find("AndroidTool").SendMessage("AdCallBack", "VideoClick");

    public static MenuController MainMenu()
    {
        // The bridge is made first, so AndroidTool.single is set before any menu script gets Awake
        // or Start.
        Phone();
        MenuController menu = Add<MenuController>("MenuController");
        // The menu's clicks land on this source, and checks read its played list.
        menu.gameObject.AddComponent<AudioSource>();
        menu.Qpanal = Object("Qpanal");
        menu.RCCCanvas = Object("RCCCanvas");
        menu.Settingcanvas = Object("Settingcanvas");
        menu.menu = Object("menu");
        menu.title = Object("title");
        menu.btnsound = click;

        // The object is named "audio" so that GameObject.Find("audio") can reach these settings.
        audio settings = Add<audio>("audio");
        settings.soundButton = Button("soundButton");
        settings.musicButton = Button("musicButton");
        settings.SoundOn = new Sprite { name = "SoundOn" };
        settings.SoundOff = new Sprite { name = "SoundOff" };
        settings.MusicOn = new Sprite { name = "MusicOn" };
        settings.MusicOff = new Sprite { name = "MusicOff" };
        MusicController music = Add<MusicController>("Music");
        // The settings' MusicAudio is the AudioSource on the MusicController's own object, so the
        // music toggle and the music script switch one source.
        settings.MusicAudio = music.gameObject.AddComponent<AudioSource>();

        // Menu, settings and music all get Awake before any of them gets Start.
        Start(menu, settings, music);
        return menu;
    }

    static Button Button(string name)
    {
        // Button.image looks up an Image on the same object, so without the Image added here image
        // would be null.
        Button button = Add<Button>(name);
        button.gameObject.AddComponent<Image>();
        return button;
    }

    public static StoreManager Store()
    {
        StoreManager store = Add<StoreManager>("StoreManager");
        store.gameObject.AddComponent<AudioSource>();
        // All three cars start hidden, and index 1 is the second car.
        store.Cars = new List<GameObject> { Object("car1", false), Object("car2", false), Object("car3", false) };
        store.BuyBtn = Object("BuyBtn");
        store.priceTxt = Add<Text>("priceTxt");
        store.currentCash = Add<Text>("currentCash");
        store.priceTag = Object("priceTag");
        store.btnNext = Add<Button>("btnNext");
        store.btnsound = click;
        store.notificationPanel = Object("notificationPanel");
        Start(store);
        return store;
    }

    public static levelSelection LevelSelection()
    {
        levelSelection levels = Add<levelSelection>("levelSelection");
        levels.gameObject.AddComponent<AudioSource>();
        levels.btnsound = click;
        levels.lockbtn = Object("lockbtn", false);
        levels.unlokbtn = Object("unlokbtn", false);
        levels.LevelSelectionPanel = Object("LevelSelectionPanel", false);
        levels.ModelSelectionPanel = Object("ModelSelectionPanel");
        levels.glow = Add<Image>("glow");
        // GetComponent<RectTransform> matches by type, so it finds this added RectTransform and
        // not the plain Transform that every GameObject is made with.
        levels.glow.gameObject.AddComponent<RectTransform>();
        Start(levels);
        return levels;
    }

    /// <summary>
    /// The loading scene's delayed load runs only when the caller advances time with Time.Pass.
    /// </summary>
    public static void Loading() => Start(Add<loadingScene>("loadingScene"));

    public static void PracticeLoading() => Start(Add<lodingsceanPractice>("lodingsceanPractice"));
}
