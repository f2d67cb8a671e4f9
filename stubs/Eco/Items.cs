// A stand-in for the Eco server (Eco.Gameplay.Items and its attributes): items, inventories, tags and recipes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Shared.Localization;
using Eco.Shared.Math;

namespace Eco.Gameplay.Items
{
    public abstract class Item
    {
        // One item per item type, as the server keeps them.
        private static readonly Dictionary<Type, Item> Kept = new Dictionary<Type, Item>();

        public virtual LocString DisplayDescription => default;

        public string DisplayName => NameOf(GetType());

        public static string NameOf(Type type) =>
            type.GetCustomAttribute<LocDisplayNameAttribute>()?.Name ?? WithoutItem(type.Name);

        private static string WithoutItem(string name) => name.EndsWith("Item") ? name[..^4] : name;

        public static Item GetItemByString(User user, string name)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a == typeof(Item).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == typeof(Item).Assembly.GetName().Name))
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.IsSubclassOf(typeof(Item)) && !t.IsAbstract && !t.ContainsGenericParameters
                    && new[] { NameOf(t), t.Name, WithoutItem(t.Name) }.Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)));
            if (type == null)
                return null;
            if (!Kept.TryGetValue(type, out var item))
                Kept[type] = item = (Item)Activator.CreateInstance(type);
            return item;
        }
    }

    public abstract class WorldObjectItem<T> : Item where T : WorldObject, new()
    {
        public T Place(User user, Vector3i position)
        {
            var placed = new T();
            placed.Create(user, position, Quaternion.Identity);
            return placed;
        }
    }

    public abstract class FertilizerItem<T> : Item
    {
        public static List<NutrientElement> nutrients;
    }

    public record NutrientElement(string Name, float Amount);

    public class Inventory
    {
        public List<Item> Items { get; } = new List<Item>();

        /// <summary>
        /// Adds any item that is not null without checking stack size, weight or the user; a real
        /// Eco inventory refuses items that break its limits or restrictions.
        /// </summary>
        public bool TryAddItem(Item item, User user)
        {
            if (item == null)
                return false;
            Items.Add(item);
            return true;
        }
    }

    public interface IRepresentsItem
    {
        Type RepresentedItemType { get; }
    }

    public class TagDefinition(string name)
    {
        // The server keeps the registered tags by name.
        public static readonly Dictionary<string, TagDefinition> Registered = new Dictionary<string, TagDefinition>();

        public string Name { get; } = name;
        public bool ShowInFilter { get; set; }
        public bool AutoHighlight { get; set; }
        public bool ShowInEcopedia { get; set; }
        public LocString PluralName { get; set; }

        public static void Register(TagDefinition definition) => Registered[definition.Name] = definition;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TagAttribute(string tag) : Attribute
    {
        public string Tag { get; } = tag;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CurrencyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class WeightAttribute(int weight) : Attribute
    {
        public int Weight { get; } = weight;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MaxStackSizeAttribute(int maxStackSize) : Attribute
    {
        public int MaxStackSize { get; } = maxStackSize;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class FuelAttribute(float fuel) : Attribute
    {
        public float Fuel { get; } = fuel;
    }

    public abstract class RecipeFamily
    {
        public List<Recipe> Recipes { get; set; }
        public float ExperienceOnCraft { get; set; }
        public float LaborInCalories { get; set; }
        public float CraftMinutes { get; set; }
        public LocString DisplayName { get; private set; }

        // The server's dynamic values; here each keeps its base number.
        protected static float CreateLaborInCaloriesValue(float calories, Type skill) => calories;

        protected static float CreateCraftTimeValue(Type recipeFamily, float minutes, Type skill, params Type[] talents) => minutes;

        protected void Initialize(LocString displayName, Type recipeFamily) => DisplayName = displayName;
    }

    public record Recipe(string Name, LocString DisplayName, IngredientElement[] Ingredients, CraftingElement[] Items);

    public record IngredientElement(Type Item, float Quantity, Type Skill, Type Talent);

    public abstract record CraftingElement(Type Item, float Quantity);

    public record CraftingElement<T>(float Quantity = 1) : CraftingElement(typeof(T), Quantity) where T : Item;
}

namespace Eco.Gameplay.Skills
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RequiresSkillAttribute(Type skill, int level) : Attribute
    {
        public Type Skill { get; } = skill;
        public int Level { get; } = level;
    }
}

namespace Eco.Gameplay.Systems.Tooltip
{
    [AttributeUsage(AttributeTargets.Property)]
    public class TooltipChildrenAttribute : Attribute { }
}

namespace Eco.Gameplay.Modules
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AllowPluginModulesAttribute : Attribute
    {
        public string[] Tags { get; set; }
        public Type[] ItemTypes { get; set; }
    }
}
