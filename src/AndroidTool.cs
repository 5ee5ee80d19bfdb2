using System;
using UnityEngine;

public enum AndroidToolEnum
{
    VideoClick
}

/// <summary>
/// The game's bridge to the phone's Java side: each call reaches the method of the same name on the
/// phone's activity. The phone answers an ad through UnitySendMessage to AdCallBack on this object,
/// only once the video was watched to the end.
/// </summary>
public class AndroidTool : MonoBehaviour
{
    public static AndroidTool single;
    Action adCallBack;

    void Awake()
    {
        single = this;
        DontDestroyOnLoad(gameObject);
    }

    public void Ad2Func()
    {
        CallActivity("Ad2Func");
    }

    public void ExitCallBack()
    {
        CallActivity("ExitCallBack");
    }

    public void MoreGame()
    {
        CallActivity("MoreGame");
    }

    public void Yinsi()
    {
        CallActivity("Yinsi");
    }

    public void KeFu()
    {
        CallActivity("KeFu");
    }

    public void CallAdEvent(AndroidToolEnum adEvent, Action callBack)
    {
        adCallBack = callBack;
        CallActivity("CallAdEvent", adEvent.ToString());
    }

    // The phone's reply: runs the kept callback once.
    void AdCallBack(string message)
    {
        Action callBack = adCallBack;
        adCallBack = null;
        if (callBack != null)
        {
            callBack();
        }
    }

    static void CallActivity(string method, params object[] args)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        unityPlayer.GetStatic<AndroidJavaObject>("currentActivity").Call(method, args);
    }
}
