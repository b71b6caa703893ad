/*
 * Holds a three-component position vector as serializable entity component data.
 */
using System;
using Unity.Entities;
using Unity.Mathematics;

namespace Unity.Transforms
{
    [Serializable]
    public struct Position : IComponentData
    {
        public float3 Value;
    }
}
