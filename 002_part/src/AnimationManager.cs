/*
 * A scene-wide instance, set in Awake, tweens a given camera's field of view to a target value
 * over a given number of seconds.
 */
using UnityEngine;
using DG.Tweening;

public class AnimationManager : MonoBehaviour
{
    public static AnimationManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void CameraAnim(Camera camera, float seconds, float fieldOfView)
    {
        camera.DOFieldOfView(fieldOfView, seconds);
    }
}
