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
    /// <summary>
    /// Each method forwards to the static call of the same name; keep the names matched when adding
    /// a moment.
    /// </summary>
    public void ShowStartButtonPressAdd()
    {
        AdInitializerJS.ShowStartButtonPressAdd();
    }

    public void ShowGamePlayStartAdd()
    {
        AdInitializerJS.ShowGamePlayStartAdd();
    }
    public void ShowGamePausedAdd()
    {
        AdInitializerJS.ShowGamePausedAdd();
    }
    public void ShowGameCompleteScreenAdd()
    {
        AdInitializerJS.ShowGameCompleteScreenAdd();
    }
    public void ShowGameFaillScreenAdd()
    {
        AdInitializerJS.ShowGameFaillScreenAdd();
    }
    public void ShowBackToMainMenuScreenAdd()
    {
        AdInitializerJS.ShowBackToMainMenuScreenAdd();
    }
    public void ShowSelectionScreenEntredAd()
    {
        AdInitializerJS.ShowSelectionScreenEntredAd();
    }
    public void ShowGameStartedAdd()
    {
        AdInitializerJS.ShowGameStartedAdd();
    }

    public void Main()
    {
    }
}
