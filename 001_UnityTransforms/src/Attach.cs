using System;
using Unity.Entities;

namespace Unity.Transforms
{
    /// <summary>
    /// Declares an associated parent-child relationship between two entities.
    /// </summary>
    [Serializable]
    public struct Attach : IComponentData
    {
        /// <summary>
        /// Both ends of the link are stored here rather than implied by the entity that holds this
        /// component.
        /// </summary>
        public Entity Parent;
        public Entity Child;
    }
}
