/*
 * Declares a BuildingWorldObjectBlock subtype marked Wall, Solid, Serialized and Constructed,
 * whose whole behavior comes from the base class.
 */
namespace Eco.Mods.TechTree
{
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Players;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Serialization;
    using Eco.Shared.View;
    using Eco.Simulation.Types;
    using Eco.World;
    using Eco.World.Blocks;

    [Wall]
    [Solid]
    [Serialized]
    [Constructed]
    public class LargeStainedGlassObjectBlock : BuildingWorldObjectBlock
    {
        public LargeStainedGlassObjectBlock(WorldObject obj) : base(obj)
        {
        }

        /// <summary>
        /// Protected, so outside code must build the block from a WorldObject.
        /// </summary>
        protected LargeStainedGlassObjectBlock() { }
    }
}
