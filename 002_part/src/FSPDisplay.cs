/*
 * Smooths the frame time in Update and draws it in OnGUI as a colored fps and millisecond label in
 * the top-left corner.
 */
using UnityEngine;
using System;

[Serializable]
public class FSPDisplay : MonoBehaviour
{
    public float deltaTime = 0.0f;

    public void Update()
    {
        // Exponential moving average that takes a tenth of each new sample: an average of 0.020
        // and a 0.030 frame give 0.021.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    public void OnGUI()
    {
        int w = Screen.width, h = Screen.height;

        GUIStyle style = new GUIStyle();

        // Label height and font size are 2% of screen height using integer division, so a
        // 1080-pixel screen gives 21.
        Rect rect = new Rect(20, 20, w, h * 2 / 100);
        style.alignment = TextAnchor.UpperLeft;
        style.fontSize = h * 2 / 100;
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        if (fps < 10)
        {
            style.normal.textColor = new Color(1.0f, 0.0f, 0f, 1.0f);
        }
        else if (fps < 30)
        {
            style.normal.textColor = new Color(1.0f, 0.92f, 0.016f, 1.0f);
        }
        else
        {
            style.normal.textColor = new Color(0.0f, 1.0f, 0.0f, 1.0f);
        }

        // Overrides the red, yellow or green choice above and hides the label entirely while the
        // frame time is zero.
        if (Time.deltaTime == 0)
        {
            style.normal.textColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        string text = string.Format("{0:0.0} fps ({1:0.0} ms)", fps, msec);
        GUI.Label(rect, text, style);
    }

    public void Main()
    {
    }
}
