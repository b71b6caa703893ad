/*
 * Keyboard-driven demo controller for the Liquidum effects component. Each Update it polls keys
 * and writes to the cached Liquidum instance to trigger splashes, recolor splashes and drops, fade
 * the static and distortion layers, toggle rain and drop emission, fire thunder and apply a
 * weather event. Escape toggles the time scale in any mode. OnGUI shows a pause label and, when
 * enabled, a key reference.
 */
using UnityEngine;

//This script shows Liquidum usage example.
public class LiquidumUsage : MonoBehaviour
{
    /// <summary>
    /// Gates both the key polling in Update and the help text in OnGUI.
    /// </summary>
    public DebugVersion debugVersion;

    Liquidum LiquidumScript;

    public bool showDebugArea;

    public Liquidum_AutomaticWeatherEvents myWeatherEvent;

    /// <summary>
    /// Normal is the only value, so the gated code runs whenever this field is set.
    /// </summary>
    public enum DebugVersion { Normal};

    void Start()
    {
        // Update dereferences this cached instance with no null check, so Liquidum.LiquidumScript
        // must already be set when Start runs.
        LiquidumScript = Liquidum.LiquidumScript;     
    }


    void Update()
    {
        if (debugVersion == DebugVersion.Normal)
        {
            // GetKeyDown fires only on the frame the key goes down; several keys pressed in one
            // frame all apply, in the order listed.
            if (Input.GetKeyDown(KeyCode.Alpha1))
            {               
                LiquidumScript.SplashNow("Central");
            }

            if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                LiquidumScript.SplashNow("Left");
            }

            if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                LiquidumScript.SplashNow("Right");
            }

            if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                LiquidumScript.SplashNow("Up");
            }

            if (Input.GetKeyDown(KeyCode.Alpha5))
            {
                LiquidumScript.SplashNow("Down");
            }

            // Key 6 sets opaque green, key 7 sets grey at half alpha and raises distortion to 5,
            // and key 8 sets opaque red.
            if (Input.GetKeyDown(KeyCode.Alpha6))
            {
                LiquidumScript.SplashColor = new Color(0f, 1f, 0f, 1f);
            }
            if (Input.GetKeyDown(KeyCode.Alpha7))
            {
                LiquidumScript.SplashColor = new Color(0.2f, 0.2f, 0.2f, 0.5f);               
                LiquidumScript.SplashDistortion = 5f;               
            }

            if (Input.GetKeyDown(KeyCode.Alpha8))
            {
                LiquidumScript.SplashColor = new Color(1f, 0, 0f, 1f);
            }

            // These Now flags and the thunder flag are only ever set true by this script.
            if (Input.GetKeyDown(KeyCode.I))
            {
                LiquidumScript.FadeInStaticNow = true;
            }

            if (Input.GetKeyDown(KeyCode.O))
            {
                LiquidumScript.FadeOutStaticNow = true;
            }

            if (Input.GetKeyDown(KeyCode.N))
            {               
                LiquidumScript.FadeInAdditionalDistortionNow = true;
            }

            if (Input.GetKeyDown(KeyCode.M))
            {
                LiquidumScript.FadeOutAdditionalDistortionNow = true;
            }

            // C clears drops and stops emission; V and B turn emission back on with a new drop
            // color.
            if (Input.GetKeyDown(KeyCode.C))
            {
                LiquidumScript.ClearAllDropsImmediately = true;
                LiquidumScript.Emit = false;                
            }

            if (Input.GetKeyDown(KeyCode.V))
            {
                LiquidumScript.DropsColor = new Color(1f, 0f, 0f, 1f);
                LiquidumScript.Emit = true;               
            }

            if (Input.GetKeyDown(KeyCode.B))
            {
                // Alpha 0.5 here gives the semi-transparent drops described by the B key label.
                LiquidumScript.DropsColor = new Color(5f, 0.5f, 0.5f, 0.5f );
                LiquidumScript.Emit = true;
                
            }

            // H and J switch rain emission off and on.
            if (Input.GetKeyDown(KeyCode.H))
            {
                Liquidum.LiquidumScript.RainEmit =false;
            }

            if (Input.GetKeyDown(KeyCode.J))
            {
                LiquidumScript.RainEmit = true;
            }

            // T, Y and U set ThundersDistance to 5, 2 and 0 before requesting a thunder, matching
            // the far, middle and near labels in OnGUI.
            if (Input.GetKeyDown(KeyCode.T))
            {
                LiquidumScript.ThundersDistance = 5;
                LiquidumScript.ThunderEmitNow = true;
            }

            if (Input.GetKeyDown(KeyCode.Y))
            {
                LiquidumScript.ThundersDistance = 2;
                LiquidumScript.ThunderEmitNow = true;
            }

            if (Input.GetKeyDown(KeyCode.U))
            {
                LiquidumScript.ThundersDistance = 0;
                LiquidumScript.ThunderEmitNow = true;
            }

            // Applies whatever weather event is assigned to myWeatherEvent in the inspector.
            if (Input.GetKeyDown(KeyCode.E))
            {       
                LiquidumScript.SetWeatherEvent(myWeatherEvent);
            }
        }     
  
       // Runs outside the debugVersion check, and Update keeps polling at time scale 0, so Escape
       // can also unpause.
       if (Input.GetKeyDown(KeyCode.Escape))
       {
            // Any time scale other than exactly 1, such as 0.5, makes Escape set it back to 1
            // rather than pausing.
            if (Time.timeScale == 1)
            {
                Time.timeScale = 0;
            }
            else
            {
                Time.timeScale = 1;
            }
       }
    }

    void OnGUI()
    {
        //IF PAUSED, SHOW IT!
        if (Time.timeScale == 0 )
        {
            GUILayout.Label(" /PAUSED/ ");
        }

        // The help area is a fixed 500 by 1000 rectangle at (2, 15), just below the pause label.
        if (showDebugArea)
        {
             //GUI LINES
            GUILayout.BeginArea(new Rect(2, 15, 500, 1000));
            // GUI.color stays grey for the remainder of this OnGUI call.
            GUI.color = Color.grey;
  
            if (debugVersion == DebugVersion.Normal)
            {

                GUILayout.Label("////LIQUIDUM - Runtime Examples////");
                GUILayout.Label("Use F/G Key on green buttons for close/open Drains and Cascade");
             
                GUILayout.Label("Press T Key to Away distance thunder");
                GUILayout.Label("Press Y Key to Middle distance thunder");
                GUILayout.Label("Press U Key to Near distance thunder");
                GUILayout.Label("Press H Key to stop Rain Effect");
                GUILayout.Label("Press J Key to restart Rain Effect");
                GUILayout.Label("Press 1 to 5 Key to Splash - Central,Left,Right,Up,Down");
                GUILayout.Label("Press 6 Key to change the splash color to green");
                GUILayout.Label("Press 7 Key to change the splash color to transparent");
                GUILayout.Label("Press 8 Key to change the splash color to red");
                GUILayout.Label("Press I Key to fade-in the Static Effect");
                GUILayout.Label("Press O Key to fade-out the Static Effect");
                GUILayout.Label("Press C Key to fade-out all the drops on screen and stop emission");
                GUILayout.Label("Press V Key to change color of Drops to red");
                GUILayout.Label("Press B Key to change color of Drops to semi-transparent");
              
                GUILayout.Label("Press N Key to fade-in the  Additional Distortion Effect");
                GUILayout.Label("Press M Key to dissolve the  Additional Distortion Effect");

                GUILayout.EndArea();
                
            }
        }
    }

    
}
