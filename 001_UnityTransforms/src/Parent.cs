using Unity.Entities;

namespace Unity.Transforms
{
    /// <summary>
    /// Defines the relationship between this <see cref="Entity"/> (the child) and its parent.
    /// </summary>
    public struct Parent : ISystemStateComponentData
    {
        /// <summary>
        /// Like LocalToParent, this link remains on a destroyed child until explicitly removed.
        /// </summary>
        public Entity Value;
    }
}
