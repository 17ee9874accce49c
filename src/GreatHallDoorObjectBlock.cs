/*
 * Defines a wall-marked, serializable block type bound to a WorldObject. All of its behaviour is
 * inherited from BuildingWorldObjectBlock.
 */
namespace Eco.Mods.TechTree
{
    using Eco.Gameplay.Civics.Titles;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Minimap;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Property;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Items;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.World;
    using Eco.World.Blocks;
    
    /// <summary>
    /// The Serialized, Solid and Wall attributes sit on the type, so every instance carries them
    /// without any code in the class.
    /// </summary>
    [Serialized]
    [Solid]
    [Wall]
    public class GreatHallDoorObjectBlock : BuildingWorldObjectBlock
    {
        /// <summary>
        /// Forwards the WorldObject to the base constructor unchanged.
        /// </summary>
        public GreatHallDoorObjectBlock(WorldObject obj) : base(obj)
        {
        }

        /// <summary>
        /// This protected constructor passes nothing to the base and is reachable only from
        /// subclasses or reflection.
        /// </summary>
        protected GreatHallDoorObjectBlock()
        {
        }
    }
}
