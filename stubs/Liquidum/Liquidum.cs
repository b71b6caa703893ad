// Stand-in for the Liquidum screen-rain effect: keeps every property and call it is given; nothing is drawn.
using UnityEngine;

public class Liquidum : MonoBehaviour
{
    public static Liquidum LiquidumScript;

    public Color SplashColor, DropsColor;
    public float SplashDistortion, ThundersDistance;
    public bool FadeInStaticNow, FadeOutStaticNow, FadeInAdditionalDistortionNow, FadeOutAdditionalDistortionNow;
    public bool ClearAllDropsImmediately, Emit = true, RainEmit = true, ThunderEmitNow;
    public string LastSplash;
    public Liquidum_AutomaticWeatherEvents WeatherEvent;

    void Awake()
    {
        LiquidumScript = this;
    }

    public void SplashNow(string position) => LastSplash = position;
    public void SetWeatherEvent(Liquidum_AutomaticWeatherEvents weatherEvent) => WeatherEvent = weatherEvent;
}

public class Liquidum_AutomaticWeatherEvents : MonoBehaviour { }
