/*
 * When the player enters, grayscale is switched on, then a timed chain runs: after 0.5 s the
 * game-over effect plays its transition, after another 0.5 s the box collider is disabled, and 1.5
 * s later GameComplete is called.
 */
using UnityEngine;

public class LastCheckPoint : MonoBehaviour
{
    [HideInInspector]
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

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player")) 
        {
            //Finish Gameplay!
            gpController.GrayScaleEffect(true);
            Invoke("_GameOverEffect", 0.5f);
        }
    }

    public void FinalCheckPoint() 
    {
        // Measured from the player's touch, this fires after 0.5 + 0.5 + 1.5 = 2.5 seconds.
        Invoke("GameComplete", 1.5f);

        GetComponent<BoxCollider>().enabled = false;
    }

    public void GameComplete()
    {
        gpController.GameComplete();
    }

    public void _GameOverEffect() 
    {
        gpController.GameOverEffect.SetActive(true);
        gpController.GameOverEffect.GetComponent<Animator>().SetTrigger("Transition");
        Invoke("FinalCheckPoint", 0.5f);
    }
}
