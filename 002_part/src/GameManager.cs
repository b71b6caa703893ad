/*
 * Holds the battle's tuning numbers as inspector fields on one instance. The static gameManager,
 * set in Awake, reaches that instance, and the player's xp is kept as a static value.
 */
using UnityEngine;

/// <summary>
/// The ship battle's tuning values.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Stays null until this component's Awake runs. A later GameManager's Awake replaces it.
    /// </summary>
    public static GameManager gameManager;

    // The player's xp, copied by ShipCreate's refill.
    public static float playerXp;

    public float bulletSizeSmall = 0.5f;
    public float bulletSizeLarge = 1f;
    public float bulletSpeedSmall = 20f;
    public float bulletSpeedMedium = 30f;
    public float sniperRange = 2f;
    public Vector3 cameraPos = new Vector3(0, 20, -15);
    public float fieldOfView = 60f;
    public float sniperFieldOfView = 70f;
    public float rangeView = 5f;
    public float shipCreateTime = 3f;
    public float oceanAreaLength = 100f;
    public int maxShipCreate = 10;
    public int firstUpgrade = 4;
    public int levelUpSum = 10;
    public float shipCreateLenght = 10f;

    void Awake()
    {
        gameManager = this;
    }
}
