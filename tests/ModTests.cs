/*
 * Checks the mod's registrations after it has been loaded once: the masonry table's recipes, the
 * arch doors' footprints and items, the double stone arch's open footprint, the block flags of
 * glass panels and hall doors, and that every serialized block type can be constructed. All tests
 * read the same static registries that the one Load fills, so no test loads the mod itself. The
 * tests assume nothing else registers into those registries while they run.
 */
namespace EcoModsTechTree.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Components.Auth;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Skills;
    using Eco.Mods.TechTree;
    using Eco.Shared.Math;
    using Eco.Shared.Serialization;
    using Eco.World.Blocks;
    using Xunit;

    /// <summary>
    /// The mod's jobs, checked after it is loaded once as the game server loads it.
    /// </summary>
    public class ModTests
    {
        private static readonly Assembly Mod = typeof(ArchDoorObject).Assembly;

        /// <summary>
        /// The runtime runs a static constructor once, before the class is first used. Load
        /// therefore runs once, although xUnit makes a new instance for each test.
        /// </summary>
        static ModTests()
        {
            Example.Program.Load(Mod);
        }

        [Fact]
        public void EachRecipeRegistersWithTheMasonryTable()
        {
            // Maps each door recipe to the first ingredient it expects. The plain arch door takes
            // MortaredStoneItem, and the stone arch door takes raw StoneItem.
            Dictionary<Type, Type> doorStones = new Dictionary<Type, Type>
            {
                { typeof(ArchDoorRecipe), typeof(MortaredStoneItem) },
                { typeof(StoneArchDoorRecipe), typeof(StoneItem) },
                { typeof(SandstoneArchDoorRecipe), typeof(MortaredSandstoneItem) },
                { typeof(GraniteArchDoorRecipe), typeof(MortaredGraniteItem) },
                { typeof(LimestoneArchDoorRecipe), typeof(MortaredLimestoneItem) },
            };
            // The indexer throws KeyNotFoundException if nothing registered for the masonry table.
            List<Recipe> recipes = CraftingComponent.Recipes[typeof(MasonryTableObject)];

            // The five door recipes in the map plus DoubleStoneArchRecipe.
            Assert.Equal(6, recipes.Count);
            foreach (Recipe recipe in recipes)
            {
                Type type = recipe.GetType();
                RequiresSkillAttribute skill = type.GetCustomAttribute<RequiresSkillAttribute>();
                Assert.Equal(type, recipe.RecipeType);
                Assert.Single(recipe.Products);
                // Derives the product name from the recipe name. For example,
                // "GraniteArchDoorRecipe" becomes "GraniteArchDoorItem".
                Assert.Equal(type.Name.Replace("Recipe", "Item"), recipe.Products[0].ItemType.Name);
                Assert.Equal(1, recipe.Products[0].Amount);
                // The skill is null when the attribute is missing, and this line then throws.
                Assert.Equal(typeof(MortaringSkill), skill.SkillType);
                Assert.Equal(2, recipe.Ingredients.Length);
                // Mortar is expected as the second ingredient of every recipe, whatever the first
                // is.
                Assert.Equal(typeof(MortarItem), recipe.Ingredients[1].ItemType);
                if (type == typeof(DoubleStoneArchRecipe))
                {
                    Assert.Equal("Arch - Large Stone Arch", recipe.DisplayName.ToString());
                    Assert.Equal(typeof(StoneItem), recipe.Ingredients[0].ItemType);
                    // Amounts are floats, and whole numbers compare exactly. The skill-scaled
                    // CraftingElement constructor keeps the base amount, so base values are
                    // expected.
                    Assert.Equal(100, recipe.Ingredients[0].Amount);
                    Assert.Equal(40, recipe.Ingredients[1].Amount);
                    Assert.Equal(1, skill.Level);
                    // CreateCraftTimeValue returns the minutes it is given, so the base craft time
                    // is compared.
                    Assert.Equal(15, recipe.CraftMinutes);
                }
                else
                {
                    Assert.Equal(doorStones[type], recipe.Ingredients[0].ItemType);
                    Assert.Equal(70, recipe.Ingredients[0].Amount);
                    Assert.Equal(30, recipe.Ingredients[1].Amount);
                    Assert.Equal(4, skill.Level);
                    Assert.Equal(10, recipe.CraftMinutes);
                    // Experience is checked only for the door recipes.
                    Assert.Equal(2, recipe.ExperienceOnCraft);
                }
            }
        }

        [Fact]
        public void EachArchDoorTakesItsFootprintAndIsPlacedByItsItem()
        {
            // Item.Get returns the cached instance per type, the same one Program.ItemOf returns.
            Dictionary<Type, Item> doors = new Dictionary<Type, Item>
            {
                { typeof(ArchDoorObject), Item.Get<ArchDoorItem>() },
                { typeof(StoneArchDoorObject), Item.Get<StoneArchDoorItem>() },
                { typeof(SandstoneArchDoorObject), Item.Get<SandstoneArchDoorItem>() },
                { typeof(GraniteArchDoorObject), Item.Get<GraniteArchDoorItem>() },
                { typeof(LimestoneArchDoorObject), Item.Get<LimestoneArchDoorItem>() },
            };
            // Builds the six expected offsets in registration order: (0,0,1), (0,0,2), (0,1,1),
            // (0,1,2), (0,2,1), (0,2,2). They are compared index by index, so the order matters.
            List<Vector3i> offsets = new List<Vector3i>();
            for (int y = 0; y <= 2; y++)
            {
                offsets.Add(new Vector3i(0, y, 1));
                offsets.Add(new Vector3i(0, y, 2));
            }

            foreach (KeyValuePair<Type, Item> door in doors)
            {
                List<BlockOccupancy> cells = WorldObject.Occupancies[door.Key];
                // The instance is made only to compare display names with the item.
                WorldObject placed = (WorldObject)Activator.CreateInstance(door.Key);
                Type itemType = door.Value.GetType();
                Assert.Equal(offsets.Count, cells.Count);
                for (int i = 0; i < cells.Count; i++)
                {
                    Assert.Equal(offsets[i], cells[i].Offset);
                    Assert.Equal(typeof(ArchDoorObjectBlock), cells[i].BlockType);
                }

                // With AllowMultiple set, GetCustomAttribute throws AmbiguousMatchException on
                // more than one match. A door carrying a second required component would fail
                // here.
                Assert.Equal(typeof(PropertyAuthComponent), door.Key.GetCustomAttribute<RequireComponentAttribute>().ComponentType);
                // This is the same direct-base match that Program uses to find an object's item.
                Assert.Equal(typeof(WorldObjectItem<>).MakeGenericType(door.Key), itemType.BaseType);
                // LocString does not override Equals, so the texts are compared through ToString.
                Assert.Equal(placed.DisplayName.ToString(), door.Value.DisplayName.ToString());
                Assert.Equal(1, itemType.GetCustomAttribute<ItemTierAttribute>().Tier);
                Assert.Equal(6000, itemType.GetCustomAttribute<WeightAttribute>().Weight);
                Assert.Equal(10, itemType.GetCustomAttribute<MaxStackSizeAttribute>().MaxStackSize);
                Assert.Equal(typeof(HammerItem), itemType.GetCustomAttribute<RequiresToolAttribute>().ToolType);
            }
        }

        [Fact]
        public void DoubleStoneArchLeavesItsOpeningFree()
        {
            List<BlockOccupancy> cells = WorldObject.Occupancies[typeof(DoubleStoneArchObject)];
            DoubleStoneArchObject arch = new DoubleStoneArchObject();
            // Expects 14 cells: the top row at y = 3 for z 0 to 7 (8 cells), and legs at z = 0 and
            // z = 7 for y 0 to 2 (6 cells). Cells at z 1 to 6 below the top stay free.
            HashSet<Vector3i> expected = new HashSet<Vector3i>();
            for (int z = 0; z <= 7; z++)
            {
                expected.Add(new Vector3i(0, 3, z));
            }

            for (int y = 0; y <= 2; y++)
            {
                expected.Add(new Vector3i(0, y, 0));
                expected.Add(new Vector3i(0, y, 7));
            }

            HashSet<Vector3i> taken = new HashSet<Vector3i>();
            foreach (BlockOccupancy cell in cells)
            {
                // Each block must be the arch's own block type and refer back to this arch.
                BuildingWorldObjectBlock block = (BuildingWorldObjectBlock)Activator.CreateInstance(cell.BlockType, arch);
                Assert.IsType<DoubleStoneArchObjectBlock>(block);
                Assert.Same(arch, block.WorldObject);
                // Add returns false on a repeated offset. The set comparison alone would miss a
                // duplicate cell.
                Assert.True(taken.Add(cell.Offset));
            }

            Assert.True(expected.SetEquals(taken));
            List<Type> components = new List<Type>();
            foreach (RequireComponentAttribute required in typeof(DoubleStoneArchObject).GetCustomAttributes<RequireComponentAttribute>())
            {
                components.Add(required.ComponentType);
            }

            Assert.Contains(typeof(AttachmentComponent), components);
            Assert.DoesNotContain(typeof(PropertyAuthComponent), components);
        }

        [Fact]
        public void StainedGlassPanelsAreBuiltWallsAndTheTableIsNot()
        {
            Type[] panels =
            {
                typeof(StainedGlassObjectBlock), typeof(RedStainedGlassObjectBlock), typeof(GreenStainedGlassObjectBlock),
                typeof(LargeStainedGlassObjectBlock), typeof(LongStainedGlassObjectBlock), typeof(TallStainedGlassObjectBlock),
            };
            foreach (Type panel in panels)
            {
                // Flags must be declared on the panel class itself, because inherited attributes
                // are ignored.
                Assert.True(panel.IsDefined(typeof(WallAttribute), false));
                Assert.True(panel.IsDefined(typeof(SolidAttribute), false));
                Assert.True(panel.IsDefined(typeof(ConstructedAttribute), false));
            }

            Assert.True(typeof(GlassWorkingTableObjectBlock).IsDefined(typeof(SolidAttribute), false));
            Assert.False(typeof(GlassWorkingTableObjectBlock).IsDefined(typeof(WallAttribute), false));
            Assert.False(typeof(GlassWorkingTableObjectBlock).IsDefined(typeof(ConstructedAttribute), false));
        }

        [Fact]
        public void HallDoorBlocksAreSolidWallsNotConstructed()
        {
            Type[] doors =
            {
                typeof(GreatHallDoorObjectBlock), typeof(DoubleGreatHallDoorObjectBlock),
                typeof(ElevatorDoorsObjectBlock), typeof(SlidingDoorObjectBlock),
            };
            foreach (Type door in doors)
            {
                Assert.True(door.IsDefined(typeof(SolidAttribute), false));
                Assert.True(door.IsDefined(typeof(WallAttribute), false));
                Assert.False(door.IsDefined(typeof(ConstructedAttribute), false));
            }
        }

        [Fact]
        public void EverySavedBlockTypeCanBeLoaded()
        {
            int loaded = 0;
            foreach (Type type in Mod.GetTypes())
            {
                if (typeof(Block).IsAssignableFrom(type) && type.IsDefined(typeof(SerializedAttribute), false))
                {
                    // The true argument also allows a non-public parameterless constructor, such
                    // as the protected one of BuildingWorldObjectBlock. An abstract type or a type
                    // without one throws.
                    Assert.IsAssignableFrom(type, Activator.CreateInstance(type, true));
                    loaded++;
                }
            }

            // Adding or removing a serialized block type changes this count.
            Assert.Equal(14, loaded);
        }
    }
}
