using UnityEngine;

/// <summary>
/// Parents the player's current vehicle to this object so the vehicle moves along with it.
/// </summary>
public class MoveablePathController : MonoBehaviour
{   
    public GamePlayController gpController;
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
    /// Requires a trigger collider; only objects tagged Player are attached.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Debug.Log("Inside trgger check");
            gpController.CurrentVehicle.transform.SetParent(gameObject.transform);
            
        }
        
    }
}
