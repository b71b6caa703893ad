using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuHandler : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        AdInitializer.ShowGameStartedAdd();
    }

    public void LoadAdsTestSceneWithLoadingScreen()
    {
        // Loading by name needs this scene listed in the build settings.
        SceneManager.LoadScene("AdsTestScene");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
