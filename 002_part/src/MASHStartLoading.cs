using UnityEngine;
using UnityEngine.SceneManagement;

public class MASHStartLoading : MonoBehaviour
{

    public string SceneToLoad = "MainMenu";
    public float AnimationTime = 1f;
    // Start is called before the first frame update
    void Start()
    {
        // The extra 0.2 seconds lets the splash animation finish before the scene switches.
        Invoke("StartLoading", AnimationTime + 0.2f);
    }

    void StartLoading()
    {
        SceneManager.LoadScene(SceneToLoad);
    }
    void Update()
    {
        
    }
}
