/*
 * A ship adds itself to the LeaderBoardManager's list when it wakes and removes itself when
 * destroyed, so that manager's Awake must run first or Awake throws. Every frame the reload
 * counter grows, and the subclass's Fire is left to read it. Bullets the ship spawns carry it as
 * their owner, and TakeDamage lowers health, raises DamageShipEvent and destroys the ship at zero
 * or below.
 */
using System;
using UnityEngine;

/// <summary>
/// A ship of the battle. The ship types decide how Fire shoots; reloadTime grows each frame and a
/// volley needs it past 1.
/// </summary>
public abstract class BaseShipModel : MonoBehaviour
{
    public EnumManager.ShipType shipType;
    public Properties totalProp;
    public Transform[] cannonPos;
    public float reloadTime;
    public float fireSpeedBoost = 1;
    public float health;
    public float totalXp;
    public int shipLevel;

    public event Action DamageShipEvent;

    public abstract void Fire();

    void Awake()
    {
        health = totalProp.HealthPoint;
        LeaderBoardManager.leaderBoardManager.leaderBoardList.Add(this);
    }

    void OnDestroy()
    {
        LeaderBoardManager.leaderBoardManager.leaderBoardList.Remove(this);
    }

    void Update()
    {
        // At 60 fps with ReloadSpeed 0.5 and a boost of 1, it grows by about 0.0083 a frame and
        // reaches 1 after 120 frames, which is two seconds.
        reloadTime += Time.deltaTime * totalProp.ReloadSpeed * fireSpeedBoost;
    }

    public void CannonAnim()
    {
        GetComponent<Animator>().SetTrigger("Fire");
    }

    public GameObject CreateBullet(float size, float power, float range, float speed, Vector3 position, Vector3 direction)
    {
        GameObject bulletObj = Instantiate(PrefabManager.prefabManager.bullet, position, Quaternion.identity);
        // The scale is uniform, so size is also the radius that Bullet uses for its hit test
        // (localScale.x).
        bulletObj.transform.localScale = Vector3.one * size;
        Bullet bullet = bulletObj.AddComponent<Bullet>();
        bullet.owner = this;
        bullet.power = power;
        bullet.range = range;
        bullet.direction = direction;
        bullet.speed = speed;
        return bulletObj;
    }

    public void TakeDamage(float power)
    {
        health -= power;
        // Listeners run before the death check, so on the killing hit they see health at or below
        // zero.
        if (DamageShipEvent != null)
            DamageShipEvent();
        if (health <= 0)
            Destroy(gameObject);
    }
}
