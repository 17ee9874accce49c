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
    public class StainedGlassObjectBlock : BuildingWorldObjectBlock
    {
        /// <summary>
        /// Passes the owning WorldObject to the base block unchanged.
        /// </summary>
        public StainedGlassObjectBlock(WorldObject obj) : base(obj)
        {
        }
        protected StainedGlassObjectBlock() { }
    }
}
