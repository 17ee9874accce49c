/*
 * Declares a BuildingWorldObjectBlock subtype marked Wall, Solid, Serialized and Constructed,
 * adding no fields or overrides to the base.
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
    public class LongStainedGlassObjectBlock : BuildingWorldObjectBlock
    {
        /// <summary>
        /// Hands the owning WorldObject to the base constructor without changes.
        /// </summary>
        public LongStainedGlassObjectBlock(WorldObject obj) : base(obj)
        {
        }

        protected LongStainedGlassObjectBlock() { }
    }
}
