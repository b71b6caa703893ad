using System;
using Unity.Entities;
using Unity.Mathematics;

namespace Unity.Transforms
{
    /// <summary>
    /// Represents the global (or world-space) transformation matrix of an entity.
    /// </summary>
    [Serializable]
    public struct LocalToWorld : IComponentData
    {
        public float4x4 Value;
    }
}
