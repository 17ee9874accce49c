// Stand-in for the game server's API, not the game: world objects keep the footprints that
// their static constructors register, and their blocks keep the object they belong to.
namespace Eco.Gameplay.Objects
{
    using System;
    using System.Collections.Generic;
    using Eco.Shared.Localization;
    using Eco.Shared.Math;
    using Eco.World.Blocks;

    /// <summary>
    /// An object placed in the world over one or more blocks.
    /// </summary>
    public class WorldObject
    {
        private static readonly Dictionary<Type, List<BlockOccupancy>> occupancies = new Dictionary<Type, List<BlockOccupancy>>();

        /// <summary>
        /// The footprint registered for each world object type, in the order of registration.
        /// </summary>
        public static IReadOnlyDictionary<Type, List<BlockOccupancy>> Occupancies { get { return occupancies; } }

        public virtual LocString DisplayName { get { return new LocString(this.GetType().Name); } }

        /// <summary>
        /// Keeps the cells that an object of type T takes, relative to its position.
        /// </summary>
        public static void AddOccupancy<T>(List<BlockOccupancy> occupancy) where T : WorldObject
        {
            occupancies[typeof(T)] = occupancy;
        }

        protected virtual void Initialize()
        {
        }

        public virtual void Destroy()
        {
        }
    }

    /// <summary>
    /// One cell of a world object's footprint: its offset and the block type placed there.
    /// </summary>
    public class BlockOccupancy
    {
        private readonly Vector3i offset;
        private readonly Type blockType;

        public BlockOccupancy(Vector3i offset, Type blockType)
        {
            this.offset = offset;
            this.blockType = blockType;
        }

        public Vector3i Offset { get { return this.offset; } }
        public Type BlockType { get { return this.blockType; } }
    }

    /// <summary>
    /// A block that stands for part of a placed world object.
    /// </summary>
    public class BuildingWorldObjectBlock : Block
    {
        private readonly WorldObject worldObject;

        public BuildingWorldObjectBlock(WorldObject obj)
        {
            this.worldObject = obj;
        }

        protected BuildingWorldObjectBlock()
        {
        }

        public WorldObject WorldObject { get { return this.worldObject; } }
    }

    /// <summary>
    /// A component that every object of the marked type gets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponentAttribute : Attribute
    {
        private readonly Type componentType;

        public RequireComponentAttribute(Type componentType)
        {
            this.componentType = componentType;
        }

        public Type ComponentType { get { return this.componentType; } }
    }
}
