using UnityEngine;

/// <summary>
/// Runs the vehicle level: shows the vehicle chosen in the garage and the level's end panels.
/// </summary>
public class GamePlayController : MonoBehaviour
{
    public GameObject[] Vehicles;
    public GameObject CurrentVehicle;
    public GameObject GameOverPanel;
    public GameObject LevelCompletePanel;
    public GameObject GrayScale;
    public GameObject GameOverEffect;
    public bool isGameOver;

    void Start()
    {
        // The garage saves the chosen vehicle under SelectedVehicleNum.
        int selected = PlayerPrefs.GetInt("SelectedVehicleNum");
        for (int i = 0; i < Vehicles.Length; i++)
        {
            Vehicles[i].SetActive(i == selected);
        }
        CurrentVehicle = Vehicles[selected];
    }

    public void GameOver()
    {
        GameOverPanel.SetActive(true);
        AdInitializer.ShowGameFaillScreenAdd();
    }

    public void GameComplete()
    {
        LevelCompletePanel.SetActive(true);
        AdInitializer.ShowGameCompleteScreenAdd();
    }

    public void GrayScaleEffect(bool on)
    {
        GrayScale.SetActive(on);
    }
}
