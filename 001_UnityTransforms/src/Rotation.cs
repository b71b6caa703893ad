/*
 * Holds a rotation as a quaternion in serializable entity component data.
 */
using System;
using Unity.Entities;
using Unity.Mathematics;

namespace Unity.Transforms
{
    [Serializable]
    public struct Rotation : IComponentData
    {
        public quaternion Value;
    }
}
