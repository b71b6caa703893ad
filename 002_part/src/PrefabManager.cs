/*
 * Gives scripts the scene's shared objects through the static prefabManager, set in Awake: the
 * camera, the player, the bullet prefab that BaseShipModel.CreateBullet clones, the ship prefabs
 * and two State assets.
 */
using UnityEngine;

public class PrefabManager : MonoBehaviour
{
    public static PrefabManager prefabManager;

    public GameObject cameraObje;
    public Camera cam;
    public GameObject player;
    public GameObject bullet;
    public ShipClass shipClass;
    public State lookState;
    public State remain;

    [System.Serializable]
    public class ShipClass
    {
        public GameObject Sloop;
    }

    void Awake()
    {
        prefabManager = this;
    }
}
