using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void CamSwitchGoesToTheSelectedCarsCameraAndBack()
    {
        // With car 2 chosen, the first switch shows only cam4 and the second shows only cam1.
        PlayerPrefs.SetInt("SelectedCar", 2);
        camhandler cams = Scenes.Add<camhandler>("camhandler");
        cams.cam1 = Scenes.Object("cam1");
        cams.cam2 = Scenes.Object("cam2");
        cams.cam3 = Scenes.Object("cam3");
        cams.cam4 = Scenes.Object("cam4");
        Scenes.Start(cams);
        cams.camra_tabdeel();
        Assert.Equal(new[] { false, false, false, true }, new[] { cams.cam1, cams.cam2, cams.cam3, cams.cam4 }.Select(c => c.activeSelf));
        cams.camra_tabdeel();
        Assert.Equal(new[] { true, false, false, false }, new[] { cams.cam1, cams.cam2, cams.cam3, cams.cam4 }.Select(c => c.activeSelf));
    }

    /// <summary>
    /// A gate is a Collider on a tagged object. It is handed to OnTriggerEnter as the opponent's
    /// trigger argument.
    /// </summary>
    static Collider Gate(string name, string tag)
    {
        Collider gate = Scenes.Add<Collider>(name);
        gate.gameObject.tag = tag;
        return gate;
    }

    [Fact]
    public void OpponentIsHaltedOnlyAfterItsLastLap()
    {
        RaceManager race = Scenes.Add<RaceManager>("RaceManager");
        race.totalCheckPoints = 2;
        race.totalLaps = 2;
        OpponentScript opponent = Scenes.Add<OpponentScript>("opponent");
        RCCCarControllerV2 car = opponent.gameObject.AddComponent<RCCCarControllerV2>();
        // The race and the opponent are started together, so the opponent's Start runs after the
        // race's Awake.
        Scenes.Start(race, opponent);
        Collider one = Gate("1", "CheckPoint"), two = Gate("2", "CheckPoint");
        // With 2 checkpoints and 2 laps, the start gate plus checkpoints 1, 2 and 1 are three
        // passes, and the car keeps running.
        foreach (Collider gate in new[] { Gate("startcollider", "startingpoint"), one, two, one })
            opponent.gameObject.SendMessage("OnTriggerEnter", gate);
        Assert.True(car.engineRunning);
        Assert.Equal(0f, car.brakeInput);
        Assert.NotEqual(0f, car.maxspeed);
        // The fourth pass ends the second lap. It stops the engine, sets brakeInput to 1 and sets
        // maxspeed to 0.
        opponent.gameObject.SendMessage("OnTriggerEnter", two);
        Assert.False(car.engineRunning);
        Assert.Equal(1f, car.brakeInput);
        Assert.Equal(0f, car.maxspeed);
    }

    [Fact]
    public void RespawnPutsTheCarOnTheNearestSpawnPointRaisedAndTurned()
    {
        GameObject car = Scenes.Object("car");
        car.tag = "Player";
        Playerrespawn respawn = Scenes.Add<Playerrespawn>("respawn");
        respawn.spawnPoints = new[] { 0, 100, 200 }.Select(x =>
        {
            GameObject point = Scenes.Object("spawn" + x);
            point.transform.position = new Vector3(x, 0, 0);
            point.transform.eulerAngles = new Vector3(0, 90, 0);
            return point;
        }).ToArray();
        Scenes.Start(respawn);
        // At x = 190 the nearest point is 200, so the car lands at (200, 1, 0), one unit above
        // that point.
        car.transform.position = new Vector3(190, 0, 0);
        respawn.Respawn();
        Assert.Equal(new Vector3(200, 1, 0), car.transform.position);
        car.transform.position = new Vector3(5, 0, 0);
        respawn.Respawn();
        Assert.Equal(new Vector3(0, 1, 0), car.transform.position);
        // The spawn point is turned to 90 on y, but the car is expected at 60.
        Assert.Equal(new Vector3(0, 60, 0), car.transform.eulerAngles);

        // With a single point at x = 10 and the car at (500, 7, 0), the car still lands on that
        // point at height 1. The car's own height of 7 is not kept.
        respawn.spawnPoints = respawn.spawnPoints.Skip(1).Take(1).ToArray();
        respawn.spawnPoints[0].transform.position = new Vector3(10, 0, 0);
        car.transform.position = new Vector3(500, 7, 0);
        respawn.Respawn();
        Assert.Equal(new Vector3(10, 1, 0), car.transform.position);
    }

    [Fact]
    public void ShareUrlSendsTitleAndLinkToTheSharePlugin()
    {
        SocialNetworks.ShareURL("Race with me", "https://example.org/game");
        Assert.Equal(new[]
        {
            "com.myplugin.test.ShareClass.instance()",
            "com.myplugin.test.ShareClass.instance.ShareOnClick(Race with me\nhttps://example.org/game)",
        }, AndroidJavaObject.calls);
    }
}
