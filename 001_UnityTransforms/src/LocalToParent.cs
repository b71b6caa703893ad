/*
 * Holds a 4x4 matrix as system-state data, which outlives entity destruction until removed.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace Unity.Transforms
{
    public struct LocalToParent : ISystemStateComponentData
    {
        public float4x4 Value;
    }
}
