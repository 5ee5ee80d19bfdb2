/*
 * Drives a StoreManager built by Scenes.Store through its public actions, then checks what it
 * shows, what it saves in PlayerPrefs and which scene it loads. Shows is the shared check: exactly
 * one of three cars is active, the price text matches, and the buy button is visible only with the
 * locked text.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreManagerTests : GameTest
{
    static void Shows(StoreManager store, int car, string text)
    {
        Assert.Equal(new[] { car == 0, car == 1, car == 2 }, store.Cars.Select(c => c.activeSelf));
        Assert.Equal(text, store.priceTxt.text);
        Assert.Equal(text == "视频解锁", store.BuyBtn.activeSelf);
    }

    [Fact]
    public void NextAndPreviousCycleTheCarsWithTheirLockText()
    {
        StoreManager store = Scenes.Store();
        Shows(store, 0, "已解锁");
        // The first pass runs with cars 1 and 2 locked. Setting car3 and car4 at its end makes the
        // second pass see them open. Car 0 is open in both passes.
        foreach (bool open in new[] { false, true })
        {
            string locked = open ? "已解锁" : "视频解锁";
            // Next wraps from car 2 to car 0, and Previous wraps from car 0 to car 2.
            foreach ((Action step, int car) in new (Action, int)[] { (store.Next, 1), (store.Next, 2), (store.Next, 0), (store.Previous, 2), (store.Previous, 1), (store.Previous, 0) })
            {
                step();
                Shows(store, car, car == 0 ? "已解锁" : locked);
            }
            PlayerPrefs.SetInt("car3", 1);
            PlayerPrefs.SetInt("car4", 1);
        }
    }

    [Theory]
    [InlineData(1, "car3")]
    [InlineData(2, "car4")]
    public void WatchedVideoUnlocksTheShownCar(int nexts, string key)
    {
        StoreManager store = Scenes.Store();
        for (int i = 0; i < nexts; i++)
            store.Next();
        store.buy();
        Assert.Equal(Activity("CallAdEvent(VideoClick)"), AndroidJavaObject.calls.Last());
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        Shows(store, nexts, "视频解锁");
        // buy only sends the ad click. The key turns to 1 only after the watched-video callback.
        Scenes.VideoWatched();
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Shows(store, nexts, "已解锁");
    }

    [Fact]
    public void GoNextLoadsLevelSelectOnlyForAnOpenCarAndSavesTheChoice()
    {
        StoreManager store = Scenes.Store();
        store.Next();
        // Car 1 is still locked, so no scene loads, yet SelectedCar is already saved as 1.
        store.goNext();
        Assert.Equal(string.Empty, Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
        store.Previous();
        store.goNext();
        Assert.Equal("Levelselection", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedCar"));
    }

    [Fact]
    public void GoBackLoadsTheMenuAndHideNotificationHidesThePanel()
    {
        StoreManager store = Scenes.Store();
        store.HideNotification();
        Assert.False(store.notificationPanel.activeSelf);
        store.goBack();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
