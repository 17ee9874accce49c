/*
 * Runs the loading steps of a game server on the mod assembly and prints what they yield: each
 * crafting table's recipes, each registered world object laid out cell by cell at one position,
 * and the mod's block types that no footprint uses. The print steps read only the static
 * registries CraftingComponent.Recipes and WorldObject.Occupancies. Those start empty and fill
 * only through AddRecipe and AddOccupancy, so Load has to run before any print step. Elements,
 * Flags, ItemOf and Format turn crafting elements, block attributes, item types and positions into
 * text.
 */
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Skills;
    using Eco.Mods.TechTree;
    using Eco.Shared.Math;
    using Eco.World.Blocks;

    /// <summary>
    /// Does the game server's part for the mod: loads it, lists the recipes of each crafting
    /// table, places each world object and lists the block types that no object places.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Returns 1 after printing usage when the arguments are wrong, otherwise 0. For example,
        /// no arguments place at (0, 0, 0) and "3 5 -2" place at (3, 5, -2). Two arguments or "a 5
        /// -2" fail.
        /// </summary>
        public static int Main(string[] args)
        {
            int x = 0;
            int y = 0;
            int z = 0;
            // With no arguments the origin stays. Otherwise exactly three integers are needed, and
            // the short-circuit stops parsing at the first failure.
            if (args.Length != 0 && (args.Length != 3 || !int.TryParse(args[0], out x) || !int.TryParse(args[1], out y) || !int.TryParse(args[2], out z)))
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- [x y z]");
                return 1;
            }

            // Any type of the mod would do here; this one only locates the assembly that is
            // scanned.
            Assembly mod = typeof(ArchDoorObject).Assembly;
            Load(mod);
            PrintRecipes();
            PlaceObjects(mod, new Vector3i(x, y, z));
            PrintUnplacedBlocks(mod);
            return 0;
        }

        /// <summary>
        /// Loads the mod as the server does: each world object's static constructor registers its
        /// footprint, and each recipe, created once, registers itself with its crafting table.
        /// </summary>
        public static void Load(Assembly mod)
        {
            foreach (Type type in mod.GetTypes())
            {
                if (typeof(WorldObject).IsAssignableFrom(type))
                {
                    // The runtime runs a class constructor at most once, so calling Load again
                    // registers no footprint twice.
                    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                }
                else if (typeof(Recipe).IsAssignableFrom(type))
                {
                    // Unlike the class constructor above, this makes a new recipe on every call.
                    // The type needs a public parameterless constructor, and an abstract recipe
                    // type would throw.
                    Activator.CreateInstance(type);
                }
            }
        }

        private static void PrintRecipes()
        {
            foreach (KeyValuePair<Type, List<Recipe>> table in CraftingComponent.Recipes)
            {
                Console.WriteLine("Crafting table " + table.Key.Name);
                foreach (Recipe recipe in table.Value)
                {
                    Console.WriteLine("  " + recipe.DisplayName + " (" + recipe.RecipeType.Name + ")");
                    Console.WriteLine("    makes " + Elements(recipe.Products));
                    Console.WriteLine("    from  " + Elements(recipe.Ingredients));
                    RequiresSkillAttribute skill = recipe.GetType().GetCustomAttribute<RequiresSkillAttribute>();
                    if (skill != null)
                    {
                        Console.WriteLine("    needs " + skill.SkillType.Name + " " + skill.Level);
                    }

                    Console.WriteLine("    takes " + recipe.CraftMinutes + " minutes, gives " + recipe.ExperienceOnCraft + " experience");
                }
            }
        }

        /// <summary>
        /// Places every world object that has a footprint at the position: the object first, then
        /// each cell's block made with the object.
        /// </summary>
        private static void PlaceObjects(Assembly mod, Vector3i position)
        {
            foreach (KeyValuePair<Type, List<BlockOccupancy>> footprint in WorldObject.Occupancies)
            {
                WorldObject placed = (WorldObject)Activator.CreateInstance(footprint.Key);
                Console.WriteLine();
                Console.WriteLine(placed.DisplayName + " (" + footprint.Key.Name + ") placed at " + Format(position));
                // RequireComponentAttribute allows several per class, so every required component
                // is listed.
                foreach (RequireComponentAttribute required in footprint.Key.GetCustomAttributes<RequireComponentAttribute>())
                {
                    Console.WriteLine("  requires " + required.ComponentType.Name);
                }

                foreach (Type type in mod.GetTypes())
                {
                    // Only an item whose direct base is WorldObjectItem of this object matches. An
                    // item derived one step further is not found.
                    if (type.BaseType == typeof(WorldObjectItem<>).MakeGenericType(footprint.Key))
                    {
                        Item item = ItemOf(type);
                        Console.WriteLine("  item " + item.DisplayName + ": " + item.DisplayDescription);
                        // GetCustomAttribute returns null when the attribute is absent, so each
                        // matching item type must carry all four attributes or this line throws.
                        Console.WriteLine("    tier " + type.GetCustomAttribute<ItemTierAttribute>().Tier
                            + ", weight " + type.GetCustomAttribute<WeightAttribute>().Weight
                            + ", stack " + type.GetCustomAttribute<MaxStackSizeAttribute>().MaxStackSize
                            + ", tool " + ItemOf(type.GetCustomAttribute<RequiresToolAttribute>().ToolType).DisplayName);
                    }
                }

                foreach (BlockOccupancy cell in footprint.Value)
                {
                    // Picks the block's constructor that takes the object, such as
                    // BuildingWorldObjectBlock(WorldObject). A block type without one throws
                    // MissingMethodException.
                    Block block = (Block)Activator.CreateInstance(cell.BlockType, placed);
                    // Offsets are relative to the object. For example, position (3, 5, -2) plus
                    // offset (0, 2, 1) gives (3, 7, -1).
                    Vector3i at = new Vector3i(position.X + cell.Offset.X, position.Y + cell.Offset.Y, position.Z + cell.Offset.Z);
                    Console.WriteLine("  " + Format(at) + " " + block.GetType().Name + " " + Flags(block.GetType()));
                }
            }
        }

        /// <summary>
        /// Lists the mod's block types that no footprint uses, which the server registers too.
        /// </summary>
        private static void PrintUnplacedBlocks(Assembly mod)
        {
            // Several footprints can share one block type; the set keeps each type once.
            HashSet<Type> used = new HashSet<Type>();
            foreach (List<BlockOccupancy> footprint in WorldObject.Occupancies.Values)
            {
                foreach (BlockOccupancy cell in footprint)
                {
                    used.Add(cell.BlockType);
                }
            }

            Console.WriteLine();
            Console.WriteLine("Block types that no object places");
            foreach (Type type in mod.GetTypes())
            {
                // No instance is made here, so abstract block types are listed too.
                if (typeof(Block).IsAssignableFrom(type) && !used.Contains(type))
                {
                    Console.WriteLine("  " + type.Name + " " + Flags(type));
                }
            }
        }

        private static string Elements(CraftingElement[] elements)
        {
            List<string> parts = new List<string>();
            foreach (CraftingElement element in elements)
            {
                // For example, 100 of StoneItem prints "100 StoneItem", the default display name
                // being the type name. An empty array gives an empty string.
                parts.Add(element.Amount + " " + ItemOf(element.ItemType).DisplayName);
            }

            return string.Join(", ", parts);
        }

        private static string Flags(Type blockType)
        {
            List<string> flags = new List<string>();
            // The false argument ignores attributes inherited from base classes. Flags come in the
            // fixed order Solid, Wall, Constructed, and a block with none prints "[]".
            if (blockType.IsDefined(typeof(SolidAttribute), false))
            {
                flags.Add("Solid");
            }

            if (blockType.IsDefined(typeof(WallAttribute), false))
            {
                flags.Add("Wall");
            }

            if (blockType.IsDefined(typeof(ConstructedAttribute), false))
            {
                flags.Add("Constructed");
            }

            return "[" + string.Join(", ", flags) + "]";
        }

        /// <summary>
        /// The one instance of an item type, as Item.Get gives it.
        /// </summary>
        private static Item ItemOf(Type itemType)
        {
            // Calls the static generic Get with no arguments, so this returns the same cached
            // instance that Item.Get gives the tests. An item type without a public parameterless
            // constructor fails at MakeGenericMethod.
            return (Item)typeof(Item).GetMethod("Get").MakeGenericMethod(itemType).Invoke(null, null);
        }

        private static string Format(Vector3i position)
        {
            return "(" + position.X + ", " + position.Y + ", " + position.Z + ")";
        }
    }
}
