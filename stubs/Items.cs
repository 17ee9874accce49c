// Stand-in for the game server's API, not the game: items, their attributes and recipes, which
// keep what the mod hands them. No skill maths: amounts and minutes stay as given.
namespace Eco.Gameplay.Items
{
    using System;
    using System.Collections.Generic;
    using Eco.Gameplay.Objects;
    using Eco.Shared.Localization;

    /// <summary>
    /// A kind of thing that can be held, crafted and placed.
    /// </summary>
    public class Item
    {
        private static readonly Dictionary<Type, Item> items = new Dictionary<Type, Item>();

        public virtual LocString DisplayName { get { return new LocString(this.GetType().Name); } }

        public virtual LocString DisplayDescription { get { return new LocString(string.Empty); } }

        /// <summary>
        /// The one instance of item type T, made on first use.
        /// </summary>
        public static T Get<T>() where T : Item, new()
        {
            Item item;
            if (!items.TryGetValue(typeof(T), out item))
            {
                item = new T();
                items[typeof(T)] = item;
            }

            return (T)item;
        }
    }

    /// <summary>
    /// The item that places a world object of type T.
    /// </summary>
    public class WorldObjectItem<T> : Item where T : WorldObject
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ItemTierAttribute : Attribute
    {
        private readonly int tier;

        public ItemTierAttribute(int tier)
        {
            this.tier = tier;
        }

        public int Tier { get { return this.tier; } }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class WeightAttribute : Attribute
    {
        private readonly int weight;

        public WeightAttribute(int weight)
        {
            this.weight = weight;
        }

        public int Weight { get { return this.weight; } }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MaxStackSizeAttribute : Attribute
    {
        private readonly int maxStackSize;

        public MaxStackSizeAttribute(int maxStackSize)
        {
            this.maxStackSize = maxStackSize;
        }

        public int MaxStackSize { get { return this.maxStackSize; } }
    }

    /// <summary>
    /// The tool needed to place or remove the item's object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequiresToolAttribute : Attribute
    {
        private readonly Type toolType;

        public RequiresToolAttribute(Type toolType)
        {
            this.toolType = toolType;
        }

        public Type ToolType { get { return this.toolType; } }
    }

    /// <summary>
    /// One item type and its amount in a recipe.
    /// </summary>
    public class CraftingElement
    {
        private readonly Type itemType;
        private readonly float amount;

        protected CraftingElement(Type itemType, float amount)
        {
            this.itemType = itemType;
            this.amount = amount;
        }

        public Type ItemType { get { return this.itemType; } }
        public float Amount { get { return this.amount; } }
    }

    public class CraftingElement<T> : CraftingElement where T : Item
    {
        public CraftingElement(int amount) : base(typeof(T), amount)
        {
        }

        /// <summary>
        /// An amount that the skill scales by the strategy; the stand-in keeps the base amount.
        /// </summary>
        public CraftingElement(Type skill, float amount, object strategy) : base(typeof(T), amount)
        {
        }
    }

    /// <summary>
    /// What a crafting table makes, from what, in how long.
    /// </summary>
    public class Recipe
    {
        private CraftingElement[] products;
        private CraftingElement[] ingredients;
        private float experienceOnCraft;
        private float craftMinutes;
        private LocString displayName;
        private Type recipeType;

        public CraftingElement[] Products { get { return this.products; } set { this.products = value; } }
        public CraftingElement[] Ingredients { get { return this.ingredients; } set { this.ingredients = value; } }
        public float ExperienceOnCraft { get { return this.experienceOnCraft; } set { this.experienceOnCraft = value; } }
        public float CraftMinutes { get { return this.craftMinutes; } set { this.craftMinutes = value; } }

        /// <summary>
        /// The name shown in the crafting list.
        /// </summary>
        public LocString DisplayName { get { return this.displayName; } }
        public Type RecipeType { get { return this.recipeType; } }

        /// <summary>
        /// The craft time that the skill and talents scale; the stand-in gives back the base minutes.
        /// </summary>
        protected static float CreateCraftTimeValue(Type recipe, LocString link, float minutes, Type skill, params Type[] talents)
        {
            return minutes;
        }

        public void Initialize(LocString name, Type recipeType)
        {
            this.displayName = name;
            this.recipeType = recipeType;
        }
    }
}

namespace Eco.Gameplay.Systems.TextLinks
{
    using Eco.Gameplay.Items;
    using Eco.Shared.Localization;

    public static class TextLinkExtensions
    {
        /// <summary>
        /// A link to the item in chat and tooltips; the stand-in gives its display name.
        /// </summary>
        public static LocString UILink(this Item item)
        {
            return item.DisplayName;
        }
    }
}
