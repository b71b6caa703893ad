/*
 * Start's endless coroutine refreshes a label that OnGUI draws: it shows the FPS while the time
 * scale is 1 and "Pause" otherwise.
 */
using System.Collections;
using UnityEngine;

public class Fps : MonoBehaviour
{
    private float count;

    public Color textColor = Color.white;
    string label = "";
    GUIStyle style = new GUIStyle();

    IEnumerator Start()
    {
        // Color is a struct, so it is copied here once; later edits to textColor do not reach the
        // style.
        style.normal.textColor = textColor;
        GUI.depth = 2;
        while (true)
        {
            if (Time.timeScale == 1)
            {
                yield return new WaitForSeconds(0.1f);
                // This uses a single frame's delta rather than an average, so the reading can jump
                // between updates.
                count = (1 / Time.deltaTime);
                label = "FPS :" + Mathf.Round(count);
            }
            else
            {
                label = "Pause";
            }
            yield return new WaitForSeconds(0.5f);
        }
    }

    void OnGUI()
    {
        GUI.Label(new Rect(5, 10, 100, 25), label, style);
    }
}
