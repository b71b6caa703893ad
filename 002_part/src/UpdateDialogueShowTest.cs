using UnityEngine;

public class UpdateDialogueShowTest : MonoBehaviour
{
    public GameObject UpdateDialogue, UpdateDialogueInstance;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (AdInitializer.WillShowUpdateDialogueOnMainMenu)
        {
            // Clearing the flag before instantiating means one dialogue per request, not one per
            // frame.
            AdInitializer.WillShowUpdateDialogueOnMainMenu = false;
            UpdateDialogueInstance = Instantiate(UpdateDialogue);
        }
    }
}
