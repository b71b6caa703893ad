/*
 * Main menu navigation: each handler plays the button sound, then shows or hides the menu, level
 * selection, vehicle selection and settings panels. Some handlers also call banner or interstitial
 * methods on the SDK component of the object named MarReceive. SelectMode stores the chosen mode
 * in PlayerPrefs.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour
{
    public GameObject MainMenu;
    public GameObject LevelSelection;
    public GameObject VehicleSelection;
    public GameObject SettingsScreen;

    public SoundController sound;
    // Start is called before the first frame update
    void Start()
    {
        LevelSelection.SetActive(false);
        // GameObject.Find searches on every call and finds only active objects, so MarReceive must
        // be active in the scene with an SDK component.
        GameObject.Find("MarReceive").GetComponent<SDK>().Banner("0");
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void GarageButtonPressed()
    {
        sound.ButtonAudioSource.Play();
        MainMenu.SetActive(false);
        VehicleSelection.SetActive(true);
        GameObject.Find("MarReceive").GetComponent<SDK>().Banner("0");
        // Only the garage path requests an interstitial in addition to the banner.
        GameObject.Find("MarReceive").GetComponent<SDK>().Inters();
    }

    /// <summary>
    /// Returns from either submenu by hiding both level and vehicle selection.
    /// </summary>
    public void BackToMainMenu()
    {
        sound.ButtonAudioSource.Play();
        MainMenu.SetActive(true);
        LevelSelection.SetActive(false);
        sound.ButtonAudioSource.Play();
        MainMenu.SetActive(true);
        VehicleSelection.SetActive(false);
    }

    public void PlayButtonPressed()
    {
        sound.ButtonAudioSource.Play();
        MainMenu.SetActive(false);
        LevelSelection.SetActive(true);
        GameObject.Find("MarReceive").GetComponent<SDK>().Banner("0");
    }

    public void BackToMainMenuButtonPressed()
    {
        sound.ButtonAudioSource.Play();
        MainMenu.SetActive(true);
        VehicleSelection.SetActive(false);
    }

    public void SettingsButtonPressed()
    {
        sound.ButtonAudioSource.Play();
        // Toggles the settings panel, so the same button both opens and closes it.
        if (SettingsScreen.activeSelf)
        {
            SettingsScreen.SetActive(false);
        }
        else
        {
            SettingsScreen.SetActive(true);
        }
    }

    public void CloseSettings()
    {
        sound.ButtonAudioSource.Play();
        SettingsScreen.SetActive(false);
    }

     public void SelectMode(int mode)
    {
        sound.ButtonAudioSource.Play();
        // Stored in PlayerPrefs under the key SelectedMode; any int is accepted unchanged.
        PlayerPrefs.SetInt("SelectedMode", mode);
    }
}
