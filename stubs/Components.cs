// Stand-in for the game server's API, not the game: the components that the mod's objects
// name, and the crafting tables' recipe lists.
namespace Eco.Gameplay.Components
{
    using System;
    using System.Collections.Generic;
    using Eco.Gameplay.Items;

    /// <summary>
    /// Lets a world object craft; keeps the recipes of each crafting table type.
    /// </summary>
    public class CraftingComponent
    {
        private static readonly Dictionary<Type, List<Recipe>> recipes = new Dictionary<Type, List<Recipe>>();

        /// <summary>
        /// The recipes of each crafting table type, in the order they were added.
        /// </summary>
        public static IReadOnlyDictionary<Type, List<Recipe>> Recipes { get { return recipes; } }

        public static void AddRecipe(Type tableType, Recipe recipe)
        {
            List<Recipe> list;
            if (!recipes.TryGetValue(tableType, out list))
            {
                list = new List<Recipe>();
                recipes[tableType] = list;
            }

            list.Add(recipe);
        }
    }

    /// <summary>
    /// Lets other objects attach to a world object.
    /// </summary>
    public class AttachmentComponent
    {
    }
}

namespace Eco.Gameplay.Components.Auth
{
    /// <summary>
    /// Restricts who may use a world object to those its owner allows.
    /// </summary>
    public class PropertyAuthComponent
    {
    }
}
