/*
 * Shares a title and a URL, joined by a newline, through a Java plugin class; AndroidJavaClass
 * calls only work in an Android player.
 */
using UnityEngine;

public class SocialNetworks 
{
    public static AndroidJavaClass pluginClass;       		//本地原声代码里边的class
    public static AndroidJavaObject jObject;              //本地
    public static void ShareURL(string title, string url)
    {
        pluginClass = new AndroidJavaClass("com.myplugin.test.ShareClass");
        jObject = pluginClass.CallStatic<AndroidJavaObject>("instance");
        jObject.Call("ShareOnClick", title + "\n" + url);
    }
}
