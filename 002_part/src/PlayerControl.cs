using UnityEngine;

/// <summary>
/// The player's ship: the camera follows it and Space fires.
/// </summary>
public class PlayerControl : MonoBehaviour
{
    BaseShipModel ship;

    void Start()
    {
        ship = GetComponent<BaseShipModel>();
        gameObject.AddComponent<CameraControl>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
            ship.Fire();
    }
}
