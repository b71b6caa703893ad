using System.Collections.Generic;
using AdColony;
using SWS;
using UnityEngine;
using Xunit;

namespace GameTests
{
    public class VehicleLevelTests : SceneTest
    {
        // The level as its scene holds it, with the garage's second vehicle chosen.
        static GamePlayController Level()
        {
            PlayerPrefs.SetInt("SelectedVehicleNum", 1);
            GamePlayController level = new GameObject("GamePlay").AddComponent<GamePlayController>();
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
            EngineHost.Frame();
            return level;
        }

        [Fact]
        public void BoostSetsThePhysicsModeAndPathOfTheChosenVehicle()
        {
            GamePlayController level = Level();
            GameObject vehicle = level.CurrentVehicle;
            Assert.Same(level.Vehicles[1], vehicle);
            Assert.False(level.Vehicles[0].activeSelf);

            PathManager path = new GameObject("Path").AddComponent<PathManager>();
            BoostController onPath = new GameObject("OnPath").AddComponent<BoostController>();
            onPath.isKinematic = true;
            onPath.VehiclePath = path;
            BoostController free = new GameObject("Free").AddComponent<BoostController>();
            EngineHost.Frame();

            onPath.gameObject.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<BoxCollider>());
            Assert.False(vehicle.GetComponent<Rigidbody>().isKinematic || vehicle.GetComponent<splineMove>().enabled);
            onPath.gameObject.SendMessage("OnTriggerEnter", Player());
            Assert.True(vehicle.GetComponent<Rigidbody>().isKinematic && vehicle.GetComponent<splineMove>().enabled);
            Assert.Same(path, vehicle.GetComponent<splineMove>().pathContainer);
            free.gameObject.SendMessage("OnTriggerEnter", Player());
            Assert.False(vehicle.GetComponent<Rigidbody>().isKinematic || vehicle.GetComponent<splineMove>().enabled);
            Assert.Same(path, vehicle.GetComponent<splineMove>().pathContainer);
        }

        [Fact]
        public void OnlyThePlayersFirstCheckpointEndsTheGame()
        {
            List<InterstitialAd> opened = AdsAt(AdvertisementEventType.GameFail);
            GamePlayController level = Level();
            GameObject first = new GameObject("Check1");
            first.AddComponent<CheckPointController>();
            GameObject second = new GameObject("Check2");
            second.AddComponent<CheckPointController>();

            first.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<BoxCollider>());
            Assert.False(level.isGameOver);
            first.SendMessage("OnTriggerEnter", Player());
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
            LastCheckPoint last = new GameObject("Last").AddComponent<LastCheckPoint>();
            BoxCollider box = last.gameObject.AddComponent<BoxCollider>();
            EngineHost.Frame();

            last.gameObject.SendMessage("OnTriggerEnter", Player());
            Assert.True(level.GrayScale.activeSelf);
            EngineHost.Frames(4);
            Assert.False(level.GameOverEffect.activeSelf);
            EngineHost.Frames(1);
            Assert.True(level.GameOverEffect.activeSelf);
            Assert.Equal(new[] { "Transition" }, level.GameOverEffect.GetComponent<Animator>().triggers);
            EngineHost.Frames(4);
            Assert.True(box.enabled);
            EngineHost.Frames(1);
            Assert.False(box.enabled);
            EngineHost.Frames(14);
            Assert.False(level.LevelCompletePanel.activeSelf);
            EngineHost.Frames(1);
            Assert.True(level.LevelCompletePanel.activeSelf);
            Assert.Single(opened);
        }

        [Fact]
        public void GateAndMovingPathReactToThePlayer()
        {
            GamePlayController level = Level();
            GateCross gate = new GameObject("Gate").AddComponent<GateCross>();
            gate.GateAnim = new GameObject("GateModel").AddComponent<Animator>();
            gate.GateAnim.enabled = false;
            gate.Enableflag = true;
            gate.gameObject.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<BoxCollider>());
            Assert.False(gate.GateAnim.enabled);
            gate.gameObject.SendMessage("OnTriggerEnter", Player());
            Assert.True(gate.GateAnim.enabled);

            MoveablePathController platform = new GameObject("Platform").AddComponent<MoveablePathController>();
            EngineHost.Frame();
            platform.gameObject.SendMessage("OnTriggerEnter", Player());
            Assert.Same(level.CurrentVehicle.transform, platform.transform.GetChild(0));
        }
    }
}
