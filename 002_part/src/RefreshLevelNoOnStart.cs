using UnityEngine;
using UnityEngine.UI;

public class RefreshLevelNoOnStart : MonoBehaviour
{
    public string LevelPrefix = "Level ";
    private Text Label;
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 when SelectedLevel was never saved, so the label reads "Level 0".
        int SelectedLevelNo = PlayerPrefs.GetInt("SelectedLevel");
        Label = gameObject.GetComponent<Text>();
        Label.text = LevelPrefix + SelectedLevelNo.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
