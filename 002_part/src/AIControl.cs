using UnityEngine;

/// <summary>
/// Drives an AI ship: it fires whenever it has reloaded.
/// </summary>
public class AIControl : MonoBehaviour
{
    BaseShipModel ship;

    void Start()
    {
        ship = GetComponent<BaseShipModel>();
    }

    void Update()
    {
        ship.Fire();
    }
}
