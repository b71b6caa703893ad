/*
 * Serializable pair of a help GameObject and a delay value, editable in the inspector.
 */
using UnityEngine;
[System.Serializable]
public class TutorialHelp {
    public GameObject HelpGO;
    public float Delay;
}
