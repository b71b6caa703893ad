/*
 * Gives a scene component public, parameterless instance methods that each forward one call to the
 * matching static AdInitializer ad method, so ad requests can be wired to UI events; the component
 * keeps no state of its own.
 */
using UnityEngine;
 [System.Serializable]
public class AdCallingTestJS : MonoBehaviour
{
    // Start is called before the first frame update
    public void Start()
    {
        
    }

    // Update is called once per frame
    public void Update()
    {
        
        
    }
    public void ShowStartButtonPressAdd()
    {
        // No guard or state check happens here, so every call of a forwarding method reaches
        // AdInitializer directly.
        AdInitializer.ShowStartButtonPressAdd();
    }

    public void ShowGamePlayStartAdd()
    {
        AdInitializer.ShowGamePlayStartAdd();
    }
    public void ShowGamePausedAdd()
    {
        AdInitializer.ShowGamePausedAdd();
    }
    public void ShowGameCompleteScreenAdd()
    {
        AdInitializer.ShowGameCompleteScreenAdd();
    }
    public void ShowGameFaillScreenAdd()
    {
        AdInitializer.ShowGameFaillScreenAdd();
    }
    public void ShowBackToMainMenuScreenAdd()
    {
        AdInitializer.ShowBackToMainMenuScreenAdd();
    }
    public void ShowSelectionScreenEntredAd()
    {
        AdInitializer.ShowSelectionScreenEntredAd();
    }
    public void ShowGameStartedAdd()
    {
        AdInitializer.ShowGameStartedAdd();
    }

    public void Main()
    {
    }
}
