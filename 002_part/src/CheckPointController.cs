using UnityEngine;

public class CheckPointController : MonoBehaviour
{
    [HideInInspector]
    public GamePlayController gpController;

    private void Awake()
    {
        gpController = FindObjectOfType<GamePlayController>();
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // isGameOver is set before GameOver() so later entries, here or at other checkpoints,
        // don't call it twice.
        if (other.gameObject.CompareTag("Player") && !gpController.isGameOver) 
        {
            gpController.isGameOver = true;

            gpController.GameOver();
        }
    }
}
