/*
 * Defines five craftable arch doors that differ only in material and name: mortared stone, stone,
 * sandstone, granite and limestone. Each variant has three classes. A door object class registers
 * its block footprint once, in a static constructor. An item class wraps that object so it can be
 * held and placed. A recipe class builds the item at the masonry table. Every door object claims
 * the same six cells and fills them with the one shared ArchDoorObjectBlock type, and every recipe
 * needs Mortaring level 4 and takes a 70 to 30 split of a stone material and mortar.
 */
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
    using Eco.Gameplay.Components.Auth;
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
    using Eco.EM.Components;
    using Eco.EM.Framework.Resolvers;
    using Eco.EM.Framework.Utilities;
    using Eco.Gameplay.Minimap;

    /// <summary>
    /// Placed form of the mortared-stone door. Door behaviour comes from the AutoDoor base; this
    /// class only sets the name and the footprint. RequireComponent makes a PropertyAuthComponent
    /// part of every instance, which ties the door to property authorization.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    public class ArchDoorObject : AutoDoor
    {
        /// <summary>
        /// Matches the name on ArchDoorItem, so the carried and placed forms read the same.
        /// </summary>
        public override LocString DisplayName { get { return Localizer.DoStr("Mortaredstone Arch Door"); } }
        
        /// <summary>
        /// The body is empty and does not call base.Initialize, so no per-instance setup passes
        /// through this override.
        /// </summary>
        protected override void Initialize()
        {
        }

        /// <summary>
        /// C# runs a static constructor once per type, before the type is first used, so the
        /// footprint is registered one time however many doors are placed.
        /// </summary>
        static ArchDoorObject()
        {
            var occupancy = new List<BlockOccupancy>();

			// Offsets are taken from the object's origin: x stays 0, y runs 0 to 2 and z runs 1 to
			// 2, giving a slab two cells wide and three tall. For example, (0, 2, 2) is the top
			// cell of the far column. The origin cell (0, 0, 0) is not in the list.
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 1), typeof(ArchDoorObjectBlock))); //center path
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 2), typeof(ArchDoorObjectBlock))); 

            // The generic argument keys this list to ArchDoorObject; the other four door classes
            // register identical lists under their own types.
            WorldObject.AddOccupancy<ArchDoorObject>(occupancy);
        }

        /// <summary>
        /// Only forwards to the base, so removal behaves as for any AutoDoor; added cleanup should
        /// keep the base call.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Inventory form of the door; through WorldObjectItem&lt;ArchDoorObject&gt;, placing it
    /// creates an ArchDoorObject. The attributes set tier 1, a weight of 6000, stacks of at most 10
    /// and a hammer as the required tool.
    /// </summary>
    [Serialized]
    [ItemTier(1)]
    [Weight(6000)]
    [MaxStackSize(10)]
    [RequiresTool(typeof(HammerItem))]
    public class ArchDoorItem : WorldObjectItem<ArchDoorObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Mortaredstone Arch Door"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("A Giant Door In The Arch. Can be locked for certain players."); } }

        /// <summary>
        /// Empty static constructor; the item registers nothing of its own.
        /// </summary>
        static ArchDoorItem()
        {
        }
    }

    /// <summary>
    /// The crafter needs Mortaring at level 4; all five door recipes use the same gate.
    /// </summary>
    [RequiresSkill(typeof(MortaringSkill), 4)]
    public class ArchDoorRecipe : Recipe
    {
        public ArchDoorRecipe()
        {
            // Each craft yields exactly one ArchDoorItem.
            this.Products     = new CraftingElement[] { new CraftingElement<ArchDoorItem>(1) };
            // The 70 and 30 are base amounts that MortaringSkill.MultiplicativeStrategy scales by
            // the crafter's skill, so the quantities actually consumed depend on that multiplier.
            this.Ingredients  = new CraftingElement[]
            {
                //Mortared stone 70%, Mortar 30% 
                new CraftingElement<MortaredStoneItem>(typeof(MortaringSkill), 70f, MortaringSkill.MultiplicativeStrategy),
                new CraftingElement<MortarItem>(typeof(MortaringSkill), 30f, MortaringSkill.MultiplicativeStrategy),
            };
            // Flat experience per craft, set the same for every door recipe.
            this.ExperienceOnCraft = 2;
            // A base of 10 minutes, adjusted through MortaringSkill and the two mortaring speed
            // talents. The recipe type and the item's UI link tie this time value to this recipe
            // and its product.
            this.CraftMinutes = CreateCraftTimeValue(typeof(ArchDoorRecipe), Item.Get<ArchDoorItem>().UILink(), 10, typeof(MortaringSkill), typeof(MortaringFocusedSpeedTalent), typeof(MortaringParallelSpeedTalent));
			
			// Called after Products, Ingredients and CraftMinutes are all assigned. The string is
			// the recipe name players see.
			this.Initialize(Localizer.DoStr("Arch Door- Mortaredstone"), typeof(ArchDoorRecipe));
			
            // Adds the recipe to the masonry table, which is where it can be crafted.
            CraftingComponent.AddRecipe(typeof(MasonryTableObject), this);
        }
    }

    /// <summary>
    /// The block type that fills each footprint cell of all five doors. Its attributes mark it as a
    /// wall, as solid and as constructed.
    /// </summary>
    [Serialized]
    [Wall]
    [Solid]
    [Constructed]
    public class ArchDoorObjectBlock : BuildingWorldObjectBlock
    {
        /// <summary>
        /// Binds the block to the door object that owns it by passing that object to
        /// BuildingWorldObjectBlock.
        /// </summary>
        public ArchDoorObjectBlock(WorldObject obj) : base(obj) { }
        /// <summary>
        /// Parameterless constructor for the serialized type, not callable from outside the class
        /// hierarchy.
        /// </summary>
        protected ArchDoorObjectBlock() { }
    }

    /// <summary>
    /// Stone variant: same structure as ArchDoorObject, apart from its name and its owning type.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    public class StoneArchDoorObject : AutoDoor
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Arch Door"); } }
        
        protected override void Initialize()
        {
        }

        static StoneArchDoorObject()
        {
            var occupancy = new List<BlockOccupancy>();

			// The same six offsets as the mortared-stone door, again filled with
			// ArchDoorObjectBlock rather than a block type of its own.
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 1), typeof(ArchDoorObjectBlock))); //center path
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 2), typeof(ArchDoorObjectBlock))); 

            // Registered under StoneArchDoorObject, so this footprint belongs to this type even
            // though the offsets match the others.
            WorldObject.AddOccupancy<StoneArchDoorObject>(occupancy);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Same tier, weight, stack and tool settings as ArchDoorItem; only the placed object type and
    /// the texts differ.
    /// </summary>
    [Serialized]
    [ItemTier(1)]
    [Weight(6000)]
    [MaxStackSize(10)]
    [RequiresTool(typeof(HammerItem))]
    public class StoneArchDoorItem : WorldObjectItem<StoneArchDoorObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Arch Door"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("A Giant Door In The Arch. Can be locked for certain players."); } }

        static StoneArchDoorItem()
        {
        }
    }

    [RequiresSkill(typeof(MortaringSkill), 4)]
    public class StoneArchDoorRecipe : Recipe
    {
        public StoneArchDoorRecipe()
        {
            this.Products     = new CraftingElement[] { new CraftingElement<StoneArchDoorItem>(1) };
            // This recipe uses plain StoneItem for the 70 share, while the other four use mortared
            // materials. Mortar and skill scaling are unchanged.
            this.Ingredients  = new CraftingElement[]
            {
                //Stone 70%, Mortar 30% 
                new CraftingElement<StoneItem>(typeof(MortaringSkill), 70f, MortaringSkill.MultiplicativeStrategy),
                new CraftingElement<MortarItem>(typeof(MortaringSkill), 30f, MortaringSkill.MultiplicativeStrategy),
            };
            this.ExperienceOnCraft = 2;
            // Same 10-minute base and modifiers as the other doors, keyed to StoneArchDoorRecipe
            // so it carries its own time value.
            this.CraftMinutes = CreateCraftTimeValue(typeof(StoneArchDoorRecipe), Item.Get<StoneArchDoorItem>().UILink(), 10, typeof(MortaringSkill), typeof(MortaringFocusedSpeedTalent), typeof(MortaringParallelSpeedTalent));
			
			this.Initialize(Localizer.DoStr("Arch Door - Stone"), typeof(StoneArchDoorRecipe));
			
            CraftingComponent.AddRecipe(typeof(MasonryTableObject), this);
        }
    }

    /// <summary>
    /// Sandstone variant, built the same way as the other door objects.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    public class SandstoneArchDoorObject : AutoDoor
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Sandstone Arch Door"); } }
        
        protected override void Initialize()
        {
        }

        static SandstoneArchDoorObject()
        {
            var occupancy = new List<BlockOccupancy>();

			// Footprint again: x = 0, y from 0 to 2, z from 1 to 2, six cells of
			// ArchDoorObjectBlock.
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 1), typeof(ArchDoorObjectBlock))); //center path
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 2), typeof(ArchDoorObjectBlock))); 

            WorldObject.AddOccupancy<SandstoneArchDoorObject>(occupancy);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Placing this item creates a SandstoneArchDoorObject.
    /// </summary>
    [Serialized]
    [ItemTier(1)]
    [Weight(6000)]
    [MaxStackSize(10)]
    [RequiresTool(typeof(HammerItem))]
    public class SandstoneArchDoorItem : WorldObjectItem<SandstoneArchDoorObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Sandstone Arch Door"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("A Giant Door In The Arch. Can be locked for certain players."); } }

        static SandstoneArchDoorItem()
        {
        }
    }

    [RequiresSkill(typeof(MortaringSkill), 4)]
    public class SandstoneArchDoorRecipe : Recipe
    {
        public SandstoneArchDoorRecipe()
        {
            this.Products     = new CraftingElement[] { new CraftingElement<SandstoneArchDoorItem>(1) };
            // The 70 share is MortaredSandstoneItem, and mortar makes up the 30.
            this.Ingredients  = new CraftingElement[]
            {
                //Sandstone 70%, Mortar 30% 
                new CraftingElement<MortaredSandstoneItem>(typeof(MortaringSkill), 70f, MortaringSkill.MultiplicativeStrategy),
                new CraftingElement<MortarItem>(typeof(MortaringSkill), 30f, MortaringSkill.MultiplicativeStrategy),
            };
            this.ExperienceOnCraft = 2;
            this.CraftMinutes = CreateCraftTimeValue(typeof(SandstoneArchDoorRecipe), Item.Get<SandstoneArchDoorItem>().UILink(), 10, typeof(MortaringSkill), typeof(MortaringFocusedSpeedTalent), typeof(MortaringParallelSpeedTalent));
			
			this.Initialize(Localizer.DoStr("Arch Door- Sandstone"), typeof(SandstoneArchDoorRecipe));
			
            // Goes on the same masonry table as the other door recipes.
            CraftingComponent.AddRecipe(typeof(MasonryTableObject), this);
        }
    }

	/// <summary>
	/// Granite variant, with the same empty Initialize and the same forwarding Destroy as the
	/// others.
	/// </summary>
	[Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    public class GraniteArchDoorObject : AutoDoor
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Granite Arch Door"); } }
        
        protected override void Initialize()
        {
        }

        static GraniteArchDoorObject()
        {
            var occupancy = new List<BlockOccupancy>();

			// Same six-cell, two-by-three slab at x = 0 as every door here.
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 1), typeof(ArchDoorObjectBlock))); //center path
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 2), typeof(ArchDoorObjectBlock))); 

            WorldObject.AddOccupancy<GraniteArchDoorObject>(occupancy);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Placing this item creates a GraniteArchDoorObject.
    /// </summary>
    [Serialized]
    [ItemTier(1)]
    [Weight(6000)]
    [MaxStackSize(10)]
    [RequiresTool(typeof(HammerItem))]
    public class GraniteArchDoorItem : WorldObjectItem<GraniteArchDoorObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Granite Arch Door"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("A Giant Door In The Arch. Can be locked for certain players."); } }

        static GraniteArchDoorItem()
        {
        }
    }

    [RequiresSkill(typeof(MortaringSkill), 4)]
    public class GraniteArchDoorRecipe : Recipe
    {
        public GraniteArchDoorRecipe()
        {
            this.Products     = new CraftingElement[] { new CraftingElement<GraniteArchDoorItem>(1) };
            // MortaredGraniteItem supplies the 70 share.
            this.Ingredients  = new CraftingElement[]
            {
                //Granite 70%, Mortar 30% 
                new CraftingElement<MortaredGraniteItem>(typeof(MortaringSkill), 70f, MortaringSkill.MultiplicativeStrategy),
                new CraftingElement<MortarItem>(typeof(MortaringSkill), 30f, MortaringSkill.MultiplicativeStrategy),
            };
            this.ExperienceOnCraft = 2;
            this.CraftMinutes = CreateCraftTimeValue(typeof(GraniteArchDoorRecipe), Item.Get<GraniteArchDoorItem>().UILink(), 10, typeof(MortaringSkill), typeof(MortaringFocusedSpeedTalent), typeof(MortaringParallelSpeedTalent));
			
			this.Initialize(Localizer.DoStr("Arch Door - Granite"), typeof(GraniteArchDoorRecipe));
			
            CraftingComponent.AddRecipe(typeof(MasonryTableObject), this);
        }
    }

	/// <summary>
	/// Limestone variant, the last of the five identical door objects.
	/// </summary>
	[Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    public class LimestoneArchDoorObject : AutoDoor
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Limestone Arch Door"); } }
        
        protected override void Initialize()
        {
        }

        static LimestoneArchDoorObject()
        {
            var occupancy = new List<BlockOccupancy>();

			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 1), typeof(ArchDoorObjectBlock))); //center path
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 0, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 1, 2), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 1), typeof(ArchDoorObjectBlock)));
			occupancy.Add(new BlockOccupancy(new Vector3i(0, 2, 2), typeof(ArchDoorObjectBlock))); 

            // Registered under LimestoneArchDoorObject with the shared six offsets.
            WorldObject.AddOccupancy<LimestoneArchDoorObject>(occupancy);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Placing this item creates a LimestoneArchDoorObject.
    /// </summary>
    [Serialized]
    [ItemTier(1)]
    [Weight(6000)]
    [MaxStackSize(10)]
    [RequiresTool(typeof(HammerItem))]
    public class LimestoneArchDoorItem : WorldObjectItem<LimestoneArchDoorObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Limestone Arch Door"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("A Giant Door In The Arch. Can be locked for certain players."); } }

        static LimestoneArchDoorItem()
        {
        }
    }

    [RequiresSkill(typeof(MortaringSkill), 4)]
    public class LimestoneArchDoorRecipe : Recipe
    {
        public LimestoneArchDoorRecipe()
        {
            this.Products     = new CraftingElement[] { new CraftingElement<LimestoneArchDoorItem>(1) };
            // MortaredLimestoneItem supplies the 70 share, scaled like the others.
            this.Ingredients  = new CraftingElement[]
            {
                //Limestone 70%, Mortar 30% 
                new CraftingElement<MortaredLimestoneItem>(typeof(MortaringSkill), 70f, MortaringSkill.MultiplicativeStrategy),
                new CraftingElement<MortarItem>(typeof(MortaringSkill), 30f, MortaringSkill.MultiplicativeStrategy),
            };
            this.ExperienceOnCraft = 2;
            this.CraftMinutes = CreateCraftTimeValue(typeof(LimestoneArchDoorRecipe), Item.Get<LimestoneArchDoorItem>().UILink(), 10, typeof(MortaringSkill), typeof(MortaringFocusedSpeedTalent), typeof(MortaringParallelSpeedTalent));
			
			this.Initialize(Localizer.DoStr("Arch Door - Limestone"), typeof(LimestoneArchDoorRecipe));
			
            // Registers the last of the five door recipes on the masonry table.
            CraftingComponent.AddRecipe(typeof(MasonryTableObject), this);
        }
    }

}
