/*
 * Declares a BuildingWorldObjectBlock subtype marked only Solid and Serialized, without the Wall
 * and Constructed attributes that the stained glass blocks carry.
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

    [Solid]
    [Serialized]
    public class GlassWorkingTableObjectBlock : BuildingWorldObjectBlock
    {
        /// <summary>
        /// Adds no state; the owning WorldObject goes straight to the base block.
        /// </summary>
        public GlassWorkingTableObjectBlock(WorldObject obj) : base(obj)
        {
        }

        protected GlassWorkingTableObjectBlock() { }
    }
}
