/*
 * Holds an integer as system-state shared data, so entities are grouped by equal values.
 */
using Unity.Entities;

namespace Unity.Transforms
{
    public struct Depth : ISystemStateSharedComponentData
    {
        public int Value;
    }
}
