/*
 * Base for components that receive SDK-initialization and login results; subclasses must implement
 * all four callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class LoginListener : MonoBehaviour
{
    public abstract void InitSDKSuccessful();
    public abstract void InitSDKFail();

    public abstract void LoginSuccess();
    public abstract void LoginFail();
}
