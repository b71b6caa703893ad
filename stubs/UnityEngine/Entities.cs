// Stand-in for Unity's Entities and Mathematics packages: the data types the transform components hold, with their fields only.
using UnityEngine;

namespace Unity.Entities
{
    public struct Entity
    {
        public int Index;
    }

    public interface IComponentData { }
    public interface ISystemStateComponentData : IComponentData { }
    public interface ISystemStateSharedComponentData { }

    /// <summary>A component that holds one IComponentData value on a GameObject.</summary>
    public class ComponentDataWrapper<T> : MonoBehaviour where T : struct
    {
        public T Value;
    }
}

namespace Unity.Mathematics
{
    public struct float3 { public float x, y, z; }
    public struct float4 { public float x, y, z, w; }
    public struct float4x4 { public float4 c0, c1, c2, c3; }
    public struct quaternion { public float4 value; }
}
