/*
 * Declares a BuildingWorldObjectBlock subtype marked Wall, Solid, Serialized and Constructed, with
 * no members beyond its two constructors.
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
    public class RedStainedGlassObjectBlock : BuildingWorldObjectBlock
    {
        public RedStainedGlassObjectBlock(WorldObject obj) : base(obj)
        {
        }
        /// <summary>
        /// Protected, so only derived types or reflection can create a block with no WorldObject.
        /// </summary>
        protected RedStainedGlassObjectBlock() { }
    }
}
