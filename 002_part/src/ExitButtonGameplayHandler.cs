/*
 * Shows an exit-confirmation dialog that slows gameplay to a near stop and shows an ad when it
 * opens, then either resumes play or returns to the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ExitButtonGameplayHandler : MonoBehaviour
{
    public string GameplayExitSceneName;
    // Use this for initialization
    void Start()
    {
        // Time scale stays at 0.01 until a button resets it to 1, because Unity keeps timeScale
        // across scene loads.
        Time.timeScale = 0.01f;
        AdInitializer.ShowGameplayExitDialogueAdd();
        GameplayExitSceneName = MASHGameplaySettings.getMAIN_MENU_NAME();
    }

    
    
    public void ExitGameplayNoPressed()
    {
        Time.timeScale = 1.0f;
        Destroy(gameObject);
    }

    public void ExitGameplayYesPressed()
    {
        Time.timeScale = 1.0f;
        SceneManager.LoadScene(GameplayExitSceneName);
        AdInitializer.ShowBackToMainMenuScreenAdd();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
