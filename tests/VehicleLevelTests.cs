/*
 * Tests the vehicle level's controller and its triggers: boost zones, checkpoints, the last
 * checkpoint, a gate and a moving platform. Level saves a choice of vehicle 1, builds two vehicles
 * with a Rigidbody and a disabled splineMove plus inactive panels, and runs one frame so the
 * controller picks its vehicle. Triggers are fired by sending OnTriggerEnter with either a plain
 * collider or one tagged Player. The ad tests call AdsAt first so they can count the interstitials
 * opened.
 */
using System.Collections.Generic;
using AdColony;
using SWS;
using UnityEngine;
using static UnityEngine.EngineHost;
using Xunit;

namespace GameTests;

public class VehicleLevelTests : SceneTest
{
    // The level as its scene holds it, with the garage's second vehicle chosen.
    static GamePlayController Level()
    {
        PlayerPrefs.SetInt("SelectedVehicleNum", 1);
        GamePlayController level = Add<GamePlayController>("GamePlay");
        level.Vehicles = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            level.Vehicles[i] = new GameObject("Vehicle" + i);
            level.Vehicles[i].AddComponent<Rigidbody>();
            level.Vehicles[i].AddComponent<splineMove>().enabled = false;
        }
        level.GameOverPanel = Inactive("GameOverPanel");
        level.LevelCompletePanel = Inactive("LevelCompletePanel");
        level.GrayScale = Inactive("GrayScale");
        level.GameOverEffect = Inactive("Transition");
        level.GameOverEffect.AddComponent<Animator>();
        Frame();
        return level;
    }

    [Fact]
    public void BoostSetsThePhysicsModeAndPathOfTheChosenVehicle()
    {
        GamePlayController level = Level();
        // The saved value 1 picks Vehicles[1], and the other vehicle is deactivated.
        Assert.True(level.CurrentVehicle == level.Vehicles[1] && !level.Vehicles[0].activeSelf);
        Rigidbody body = level.CurrentVehicle.GetComponent<Rigidbody>();
        splineMove mover = level.CurrentVehicle.GetComponent<splineMove>();

        PathManager path = Add<PathManager>("Path");
        BoostController onPath = Add<BoostController>("OnPath");
        onPath.isKinematic = true;
        onPath.VehiclePath = path;
        BoostController free = Add<BoostController>("Free");
        Frame();

        // Untagged colliders are ignored. A player entering a path boost makes the body kinematic
        // and sets the spline mover on that path, while a free boost turns both off and leaves the
        // path assigned.
        onPath.gameObject.SendMessage("OnTriggerEnter", Add<BoxCollider>("Rock"));
        Assert.False(body.isKinematic || mover.enabled);
        onPath.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.True(body.isKinematic && mover.enabled && mover.pathContainer == path);
        free.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.False(body.isKinematic || mover.enabled || mover.pathContainer != path);
    }

    [Fact]
    public void OnlyThePlayersFirstCheckpointEndsTheGame()
    {
        List<InterstitialAd> opened = AdsAt(AdvertisementEventType.GameFail);
        GamePlayController level = Level();
        GameObject first = Add<CheckPointController>("Check1").gameObject, second = Add<CheckPointController>("Check2").gameObject;

        first.SendMessage("OnTriggerEnter", Add<BoxCollider>("Rock"));
        Assert.False(level.isGameOver);
        first.SendMessage("OnTriggerEnter", Player());
        // Entering twice and then entering a second checkpoint still opens only one GameFail
        // interstitial.
        first.SendMessage("OnTriggerEnter", Player());
        second.SendMessage("OnTriggerEnter", Player());
        Assert.True(level.isGameOver && level.GameOverPanel.activeSelf);
        Assert.Single(opened);
    }

    [Fact]
    public void LastCheckpointGreysOutThenCompletesTheLevel()
    {
        List<InterstitialAd> opened = AdsAt(AdvertisementEventType.GameComplete);
        GamePlayController level = Level();
        LastCheckPoint last = Add<LastCheckPoint>("Last");
        BoxCollider box = last.gameObject.AddComponent<BoxCollider>();
        Frame();

        last.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.True(level.GrayScale.activeSelf);
        // Counting from the trigger, the transition shows with its Transition trigger on frame 5
        // and the collider is disabled on frame 10. The complete panel shows on frame 25 and opens
        // one GameComplete interstitial.
        Frames(4);
        Assert.False(level.GameOverEffect.activeSelf);
        Frames(1);
        Assert.True(level.GameOverEffect.activeSelf);
        Assert.Equal(new[] { "Transition" }, level.GameOverEffect.GetComponent<Animator>().triggers);
        Frames(4);
        Assert.True(box.enabled);
        Frames(1);
        Assert.False(box.enabled);
        Frames(14);
        Assert.False(level.LevelCompletePanel.activeSelf);
        Frames(1);
        Assert.True(level.LevelCompletePanel.activeSelf);
        Assert.Single(opened);
    }

    [Fact]
    public void GateAndMovingPathReactToThePlayer()
    {
        GamePlayController level = Level();
        GateCross gate = Add<GateCross>("Gate");
        gate.GateAnim = Add<Animator>("GateModel");
        gate.GateAnim.enabled = false;
        gate.Enableflag = true;
        gate.gameObject.SendMessage("OnTriggerEnter", Add<BoxCollider>("Rock"));
        Assert.False(gate.GateAnim.enabled);
        // Only the player enables the gate animator; the rock leaves it off.
        gate.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.True(gate.GateAnim.enabled);

        MoveablePathController platform = Add<MoveablePathController>("Platform");
        Frame();
        platform.gameObject.SendMessage("OnTriggerEnter", Player());
        // A player on the platform makes the current vehicle its first child.
        Assert.Same(level.CurrentVehicle.transform, platform.transform.GetChild(0));
    }
}
