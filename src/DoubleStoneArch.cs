/*
 * Defines a large arch that is a plain placed structure, not a door. The object class registers a
 * fourteen-cell footprint, the item class makes it placeable, and the recipe builds it at the
 * masonry table with Mortaring level 1. The footprint forms one frame in the x = 0 plane: two
 * three-cell pillars at z = 0 and z = 7 stand under an eight-cell beam at y = 3. Between them is
 * an opening six cells wide (z 1 to 6) and three tall (y 0 to 2).
 */
using System;
using System.Collections.Generic;
using Eco.Gameplay.Players;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Disasters;
using Eco.Gameplay.Systems.Chat;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Property;
using Eco.World;
using Eco.World.Blocks;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Localization;
using Eco.Gameplay.Pipes.LiquidComponents;
using Eco.Gameplay.Pipes.Gases;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Storage;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Occupancy;
using Eco.Simulation.Types;
using Eco.Shared.Utils;

namespace Eco.Mods.TechTree
{
    using System;
    using System.Collections.Generic;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.Property;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Occupancy;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Stats;
    using Eco.Gameplay.Disasters;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Simulation.Types;
    using Eco.World.Blocks;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Components.Storage;
    using Eco.Gameplay.Rendering;
    using Eco.Gameplay.Systems.Tooltip;
    using Eco.Gameplay.Pipes;
    using Eco.Gameplay.Pipes.Gases;
    using Eco.Gameplay.Pipes.LiquidComponents;
    using Eco.Gameplay.Systems.Messaging.Chat.Channels;
    using Eco.Game.Settlements;
    using Eco.Shared.Services;
    using Eco.Shared.View;
    using Eco.World;
    using Eco.EM.Framework.Resolvers;
    using Eco.EM.Framework.Utilities;
    using Eco.Gameplay.Minimap;

    /// <summary>
    /// Derives straight from WorldObject, so it has no door behaviour. RequireComponent makes an
    /// AttachmentComponent part of each instance.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    public class DoubleStoneArchObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Double Stone Arch"); } }

        /// <summary>
        /// The body is empty and does not call base.Initialize.
        /// </summary>
        protected override void Initialize()
        {
        }

        /// <summary>
        /// Runs once for the type, so the footprint is registered a single time.
        /// </summary>
        static DoubleStoneArchObject()
        {
            var occupancy = new List<BlockOccupancy>();

            // ------------------------------
            // FRONT STONE COLUMN (X=0)
            // ------------------------------

            // side walls (6 blocks)
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 0), typeof(DoubleStoneArchObjectBlock)));
            // Pillar cells pair up by height: each y from 0 to 2 has one cell at z = 0 and one at
            // z = 7.
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 7), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 0), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 7), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 0), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 7), typeof(DoubleStoneArchObjectBlock)));

            // top beam (8 blocks)
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 3, 0), typeof(DoubleStoneArchObjectBlock)));
            // The beam at y = 3 spans z = 0 to 7 and caps both pillars.
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 3, 1), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 3, 2), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 3, 3), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 3, 4), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 3, 5), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 3, 6), typeof(DoubleStoneArchObjectBlock)));
            occupancy.Add(new BlockOccupancy(new Vector3i(0, 3, 7), typeof(DoubleStoneArchObjectBlock)));

            // Keys the list to DoubleStoneArchObject; changing any offset here changes which cells
            // the arch claims.
            WorldObject.AddOccupancy<DoubleStoneArchObject>(occupancy);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Placing this item creates a DoubleStoneArchObject. The tier, weight, stack size and tool
    /// match the door items.
    /// </summary>
    [Serialized]
    [ItemTier(1)]
    [Weight(6000)]
    [MaxStackSize(10)]
    [RequiresTool(typeof(HammerItem))]
    public class DoubleStoneArchItem : WorldObjectItem<DoubleStoneArchObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Double Stone Arch"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("A Archway Arch For Vehicle Access to WorkShops And Other Storage"); } }

        static DoubleStoneArchItem()
        {
        }
    }

    /// <summary>
    /// Needs only Mortaring level 1, below the level 4 that the doors require.
    /// </summary>
    [RequiresSkill(typeof(MortaringSkill), 1)]
    public class DoubleStoneArchRecipe : Recipe
    {
        public DoubleStoneArchRecipe()
        {
            this.Products     = new CraftingElement[] { new CraftingElement<DoubleStoneArchItem>(1) };
            // Base amounts of 100 stone and 40 mortar, each scaled by the Mortaring multiplicative
            // strategy. No ExperienceOnCraft is assigned, so the Recipe default applies.
            this.Ingredients  = new CraftingElement[]
            {
                new CraftingElement<StoneItem>(typeof(MortaringSkill), 100f, MortaringSkill.MultiplicativeStrategy),
                new CraftingElement<MortarItem>(typeof(MortaringSkill), 40f, MortaringSkill.MultiplicativeStrategy),
            };
            // A base craft time of 15 minutes, adjusted by Mortaring and the two speed talents.
            this.CraftMinutes = CreateCraftTimeValue(typeof(DoubleStoneArchRecipe), Item.Get<DoubleStoneArchItem>().UILink(), 15, typeof(MortaringSkill), typeof(MortaringFocusedSpeedTalent), typeof(MortaringParallelSpeedTalent));
			
			this.Initialize(Localizer.DoStr("Arch - Large Stone Arch"), typeof(DoubleStoneArchRecipe));
			
            // Crafted at the masonry table, alongside the arch doors.
            CraftingComponent.AddRecipe(typeof(MasonryTableObject), this);
        }
    }

    /// <summary>
    /// Fills all fourteen footprint cells and is marked as wall, solid and constructed.
    /// </summary>
    [Serialized]
    [Wall]
    [Solid]
    [Constructed]
    public class DoubleStoneArchObjectBlock : BuildingWorldObjectBlock
    {
        /// <summary>
        /// Links the block to its owning arch object through the base class.
        /// </summary>
        public DoubleStoneArchObjectBlock(WorldObject obj) : base(obj) { }
        protected DoubleStoneArchObjectBlock() { }
    }

    /// <summary>
    /// A plain Block subtype whose only member is an empty public constructor; unlike the object
    /// blocks, it takes no owning WorldObject.
    /// </summary>
    [Serialized]
    public class LargeStoneArchBlock : Block
    {
        public LargeStoneArchBlock()
        {
        }
    }
}
