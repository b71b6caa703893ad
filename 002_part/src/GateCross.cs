using UnityEngine;

public class GateCross : MonoBehaviour
{
    public Animator GateAnim;
    public bool Enableflag;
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
        if (other.gameObject.CompareTag("Player"))
        {
            // This sets rather than toggles: Enableflag decides whether entering runs or freezes
            // the gate animation.
            GateAnim.enabled = Enableflag;
        }
    }
}
