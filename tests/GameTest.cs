using UnityEngine;
using Xunit;

// The tests share the engine's static state: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new game on the stand-in engine, through the scenes as the example makes
/// them: nothing stored, no scene open, the phone's bridge made and no call sent to the phone yet.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(string.Empty);
        Application.quitAsked = false;
        Time.timeScale = 1;
        levelSelection.loadlevel = null;
        RaceManager.fromGamePlay = false;
        Scenes.Phone();
        AndroidJavaObject.calls.Clear();
    }

    protected static string Activity(string call) => "com.unity3d.player.UnityPlayer.currentActivity." + call;
}
