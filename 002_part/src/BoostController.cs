using UnityEngine;
using SWS;

public class BoostController : MonoBehaviour
{
    [HideInInspector]
    public GamePlayController gpController;

    public bool isKinematic;

    public PathManager VehiclePath;

    // Start is called before the first frame update
    void Start()
    {
        gpController = FindObjectOfType<GamePlayController>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// An unset VehiclePath keeps the current path, and only the physics mode changes.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            //Update the vehicle path if specified!
            if(VehiclePath)
                gpController.CurrentVehicle.GetComponent<splineMove>().pathContainer = VehiclePath;


            //Set the isKinematic and Enable State of the vehicle!
            gpController.CurrentVehicle.GetComponent<Rigidbody>().isKinematic = isKinematic;
            // Kinematic means path-driven: splineMove runs only while the Rigidbody is kinematic,
            // otherwise physics moves the vehicle.
            gpController.CurrentVehicle.GetComponent<splineMove>().enabled = isKinematic;
        }
    }
}
