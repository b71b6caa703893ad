/*
 * Holds a current State and a remain State, set in the inspector. The class has no behaviour of
 * its own.
 */
using UnityEngine;

public class StateController : MonoBehaviour
{
    public State currentState;
    public State remainState;
}
