using UnityEngine;

/// <summary>
/// An AI state that a StateController can be in.
/// </summary>
[CreateAssetMenu(menuName = "State")]
public class State : ScriptableObject
{
}
