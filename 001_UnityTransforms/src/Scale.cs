/*
 * Holds a separate scale for each of three axes as serializable entity data.
 */
using System;
using Unity.Entities;
using Unity.Mathematics;

namespace Unity.Transforms
{
    [Serializable]
    public struct Scale : IComponentData
    {
        public float3 Value;
    }
}
