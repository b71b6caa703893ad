/*
 * Loads scenes indirectly through a loading-animation scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;


public class MASHApplication
{
    public static int MainMenuDisplayCount;

    public static void LoadLevel(string name)
    {
        // The requested scene name is saved under this PlayerPrefs key, and the loading scene is
        // loaded in its place.
        PlayerPrefs.SetString("MASHSceneToLoadName", name);
        SceneManager.LoadScene("MASHInGameLoadingAnimated");
    }
}
