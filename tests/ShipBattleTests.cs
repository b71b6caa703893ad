/*
 * Covers ship firing, bullet damage, the player camera and the ship spawner. Battle builds the
 * managers, a camera and a bullet prefab with a renderer and one child trail. Ship builds an
 * inactive tagged ship with stats and cannons, so its fields are set before it wakes. The tests
 * then fire directly or through the controls, advance frames and inspect bullets, health, camera
 * state and the leaderboard list that the spawner fills.
 */
using System.Linq;
using UnityEngine;
using static UnityEngine.EngineHost;
using Xunit;

namespace GameTests;

public class ShipBattleTests : SceneTest
{
    // The battle scene's managers, the camera and the bullet prefab.
    static GameManager Battle()
    {
        GameManager settings = Add<GameManager>("GameManager");
        PrefabManager prefabs = Add<PrefabManager>("PrefabManager");
        Add<LeaderBoardManager>("LeaderBoard");
        Add<AnimationManager>("Animation");
        prefabs.cameraObje = new GameObject("Camera");
        prefabs.cam = prefabs.cameraObje.AddComponent<Camera>();
        prefabs.bullet = EngineHost.Asset(new GameObject("Bullet"));
        prefabs.bullet.AddComponent<MeshRenderer>();
        // Ram bullets are checked through GetChild(0), so the trail must be the bullet's first
        // child.
        new GameObject("Trail").transform.SetParent(prefabs.bullet.transform);
        return settings;
    }

    static T Ship<T>(Vector3 at, int cannons, float range = 100) where T : BaseShipModel
    {
        GameObject g = Inactive("Ship");
        g.tag = "Ship";
        g.transform.position = at;
        g.AddComponent<BoxCollider>();
        g.AddComponent<Animator>();
        T ship = g.AddComponent<T>();
        // Every ship gets 10 gun power and 15 health, so one hit leaves 5 and a second hit sinks
        // it.
        ship.totalProp = new Properties { GunPower = 10, HealthPoint = 15, ShotRange = range, ReloadSpeed = 1 };
        ship.cannonPos = new Transform[cannons];
        for (int i = 0; i < cannons; i++)
        {
            ship.cannonPos[i] = new GameObject("Cannon").transform;
            ship.cannonPos[i].SetParent(g.transform);
            ship.cannonPos[i].gameObject.AddComponent<ParticleSystem>();
        }
        g.SetActive(true);
        return ship;
    }

    [Fact]
    public void ShipsFireTheirVolleyOnceReloaded()
    {
        GameManager settings = Battle();
        Fighter fighter = Ship<Fighter>(new Vector3(0, 0, 0), 2);
        fighter.gameObject.AddComponent<AIControl>();
        // Under AIControl nothing fires in the first nine frames, and each cannon has shot once
        // after eleven.
        Frames(9);
        Assert.Empty(All<Bullet>());
        Frames(2);
        Assert.Equal(2, All<Bullet>().Count(b => b.transform.localScale.x == settings.bulletSizeSmall && b.speed == settings.bulletSpeedSmall));
        Assert.InRange(fighter.reloadTime, 0, 0.11f);
        Assert.Equal(new[] { "Fire" }, fighter.GetComponent<Animator>().triggers);

        BateringRam ram = Ship<BateringRam>(new Vector3(50, 0, 0), 2, 3);
        ram.fireEffects = ram.cannonPos.Select(c => c.GetComponent<ParticleSystem>()).ToList();
        ram.reloadTime = 1.1f;
        // reloadTime is set past the ship's ReloadSpeed of 1 before Fire is called directly.
        ram.Fire();
        // Ram shots start hidden: renderer off, trail inactive and large size.
        Assert.Equal(2, All<Bullet>().Count(b => b.owner == ram && !b.GetComponent<MeshRenderer>().enabled && !b.transform.GetChild(0).gameObject.activeSelf && b.transform.localScale.x == settings.bulletSizeLarge));
        Assert.All(ram.fireEffects, p => Assert.True(p.isPlaying && p.main.startLifetime == 9 && System.Math.Abs(p.main.simulationSpeed - 32f / 3) < 1e-4 && p.emission.rateOverTime == 60));
        Assert.Equal(0, ram.reloadTime);

        Long sniper = Ship<Long>(new Vector3(-50, 0, 0), 3, 4);
        sniper.reloadTime = 1.1f;
        sniper.Fire();
        Bullet[] shots = All<Bullet>().Where(b => b.owner == sniper).ToArray();
        // Only the last of the sniper's three cannons fires the long shot, with a range of 4 times
        // sniperRange at medium speed. The other two keep the plain range of 4.
        Assert.Equal(new[] { 4f, 4f, 4f * settings.sniperRange }, shots.Select(b => b.range));
        Assert.True(shots[2].speed == settings.bulletSpeedMedium && sniper.GetComponent<Animator>().triggers.Single() == "Fire");
    }

    [Fact]
    public void BulletsHurtOtherShipsInRangeAndSinkThemAtNoHealth()
    {
        Battle();
        Fighter shooter = Ship<Fighter>(new Vector3(0, 0, 0), 1, 20);
        // With the cannon at local z -4 and a range of 20, the target at z 10 is 14 away. After a
        // half turn the cannon sits at z 4, which is 24 from the ship at z -20, and that ship is
        // expected to keep its 15 health.
        shooter.cannonPos[0].localPosition = new Vector3(0, 0, -4);
        Fighter target = Ship<Fighter>(new Vector3(0, 0, 10), 0);
        Fighter far = Ship<Fighter>(new Vector3(0, 0, -20), 0);
        int damaged = 0;
        target.DamageShipEvent += () => damaged++;
        shooter.reloadTime = 2;
        shooter.Fire();
        Frames(7);
        // One hit of 10 takes 15 health to 5, raises DamageShipEvent once and removes the bullet.
        Assert.True(target.health == 5 && damaged == 1);
        Assert.Empty(All<Bullet>());

        shooter.transform.Rotate(new Vector3(0, 180, 0));
        shooter.reloadTime = 2;
        shooter.Fire();
        Frames(10);
        Assert.Equal(15, far.health);

        shooter.transform.Rotate(new Vector3(0, 180, 0));
        shooter.reloadTime = 2;
        shooter.Fire();
        Frames(7);
        // The second hit takes health from 5 to -5, so the target is destroyed.
        Assert.True(target == null);
    }

    [Fact]
    public void CameraFollowsThePlayerShakesOnceOnDamageAndZoomsWithRange()
    {
        GameManager settings = Battle();
        Camera cam = PrefabManager.prefabManager.cam;
        Fighter player = Ship<Fighter>(new Vector3(5, 0, 5), 1);
        player.gameObject.AddComponent<PlayerControl>();
        Frames(2);
        // The camera sits at the player's position plus cameraPos and follows each move.
        Assert.Equal(new Vector3(5, 0, 5) + settings.cameraPos, cam.transform.position);
        player.transform.position = new Vector3(8, 0, 5);
        Frame();
        Assert.Equal(new Vector3(8, 0, 5) + settings.cameraPos, cam.transform.position);
        player.reloadTime = 2;
        Press(KeyCode.Space);
        Frame();
        Assert.Single(All<Bullet>());

        player.TakeDamage(1);
        Frames(2);
        player.TakeDamage(1);
        Frames(2);
        // After two hits and their frames, the camera has to be back at 45 degrees about x.
        AssertTurnedTo(new Vector3(45, 0, 0), cam.transform.rotation);

        player.GetComponent<CameraControl>().PlayerRange(2);
        Frames(10);
        // Field of view is a base plus the range times rangeView: a range of 2 gives fieldOfView +
        // 2 * rangeView, and a Long ship uses sniperFieldOfView as its base.
        Assert.Equal(settings.fieldOfView + 2 * settings.rangeView, cam.fieldOfView);
        player.shipType = EnumManager.ShipType.Long;
        player.GetComponent<CameraControl>().PlayerRange(1);
        Frames(10);
        Assert.Equal(settings.sniperFieldOfView + settings.rangeView, cam.fieldOfView);
    }

    [Fact]
    public void ShipCreateSpawnsShipsApartAndRefillsTheBattle()
    {
        GameManager settings = Battle();
        settings.maxShipCreate = 4;
        settings.oceanAreaLength = 30;
        settings.shipCreateLenght = 5;
        settings.shipCreateTime = 1;
        PrefabManager prefabs = PrefabManager.prefabManager;
        GameObject sloop = EngineHost.Asset(new GameObject("Sloop") { tag = "Ship" });
        sloop.AddComponent<BoxCollider>();
        sloop.AddComponent<StateController>();
        sloop.AddComponent<Fighter>().totalProp = new Properties { HealthPoint = 10 };
        prefabs.shipClass = new PrefabManager.ShipClass { Sloop = sloop };
        prefabs.lookState = new State();
        prefabs.remain = new State();
        // The rock has the Ship tag and a collider, so spawned ships must keep clear of it too.
        GameObject rock = new GameObject("Rock") { tag = "Ship" };
        rock.AddComponent<BoxCollider>();
        ShipCreate creator = Add<ShipCreate>("ShipCreate");
        Frames(5);

        var ships = LeaderBoardManager.leaderBoardManager.leaderBoardList;
        Assert.Same(prefabs.player, ships.Single(s => s.GetComponent<PlayerControl>()).gameObject);
        var ai = ships.Where(s => s.GetComponent<AIControl>()).ToList();
        Assert.Equal(4, ai.Count);
        Assert.All(ai, s => Assert.True(s.shipLevel == 1 && s.GetComponent<StateController>().currentState == prefabs.lookState));
        var points = ships.Select(s => s.transform.position).Append(rock.transform.position).ToList();
        // Each point may have only itself within 5, so every pair, the rock included, is more than
        // 5 apart. Every point must also lie within 30 of the centre on x and z.
        Assert.All(points, p => Assert.Single(points, q => Vector3.Distance(p, q) <= 5));
        Assert.All(points, p => Assert.True(System.Math.Abs(p.x) <= 30 && System.Math.Abs(p.z) <= 30));

        Object.Destroy(ai[0].gameObject);
        Object.Destroy(ai[1].gameObject);
        Frames(12);
        // After two AI ships are destroyed, twelve frames bring the list back to maxShipCreate.
        Assert.Equal(settings.maxShipCreate, ships.Count);

        settings.shipCreateLenght = 0;
        // Each CreatePlayerEn enumerator is drained with MoveNext, which runs it without frames.
        // Over 200 runs with a spacing of 0, the player's x must stay within 28 of the centre.
        for (int i = 0; i < 200; i++)
        {
            var placing = creator.CreatePlayerEn();
            while (placing.MoveNext()) { }
            Assert.InRange(prefabs.player.transform.position.x, -28f, 28f);
        }
    }
}
