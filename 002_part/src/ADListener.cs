/*
 * Abstract behaviour; each subclass must handle a reward video call that carries a string code.
 */
using UnityEngine;

public abstract class ADListener : MonoBehaviour
{
     public abstract void RewardVideo(string code);

}
