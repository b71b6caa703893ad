/*
 * Wraps Attach data as a GameObject component, allowing at most one per object.
 */
using Unity.Entities;
using UnityEngine;

namespace Unity.Transforms
{
    [DisallowMultipleComponent]
    public class AttachComponent : ComponentDataWrapper<Attach>
    {
    }
}
