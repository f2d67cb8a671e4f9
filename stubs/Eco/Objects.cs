// A stand-in for the Eco server (Eco.Gameplay.Objects, .Components, .Interactions): objects placed in a world that only keeps them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;
using Eco.Gameplay.Components;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Players;
using Eco.Shared.Items;
using Eco.Shared.Localization;
using Eco.Shared.Math;

namespace Eco.Gameplay.Objects
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponentAttribute(Type componentType) : Attribute
    {
        public Type ComponentType { get; } = componentType;
    }

    public abstract class WorldObject
    {
        // The world: every object placed and not destroyed.
        public static readonly List<WorldObject> All = new List<WorldObject>();

        private readonly List<WorldObjectComponent> components = new List<WorldObjectComponent>();

        public abstract LocString DisplayName { get; }
        public virtual TableTextureMode TableTexture => TableTextureMode.Wood;
        public User Creator { get; private set; }
        public Vector3i Position3i { get; private set; }
        public Quaternion Rotation { get; private set; }
        public Dictionary<string, bool> AnimatedStates { get; } = new Dictionary<string, bool>();
        public IReadOnlyList<WorldObjectComponent> Components => components;
        public bool Operating => GetComponent<OnOffComponent>()?.On != false;

        public T GetComponent<T>() where T : WorldObjectComponent => components.OfType<T>().FirstOrDefault();

        internal void Create(User creator, Vector3i position, Quaternion rotation)
        {
            foreach (var type in GetType().GetCustomAttributes<RequireComponentAttribute>(true).Select(a => a.ComponentType).Distinct())
            {
                var component = (WorldObjectComponent)Activator.CreateInstance(type);
                component.Parent = this;
                components.Add(component);
            }
            Creator = creator;
            Position3i = position;
            Rotation = rotation;
            Initialize();
            OnCreate();
            All.Add(this);
        }

        protected virtual void Initialize() { }

        protected virtual void OnCreate() { }

        public virtual void Destroy() => All.Remove(this);

        public virtual InteractResult OnActRight(InteractionContext context) => InteractResult.NoOp;

        public virtual void Tick() { }

        protected void SetAnimatedState(string name, bool value) => AnimatedStates[name] = value;
    }
}

namespace Eco.Gameplay.Components
{
    public abstract class WorldObjectComponent
    {
        public Eco.Gameplay.Objects.WorldObject Parent { get; internal set; }
    }

    public class PropertyAuthComponent : WorldObjectComponent { }

    public class SolidGroundComponent : WorldObjectComponent { }

    public class LinkComponent : WorldObjectComponent { }

    public class PluginModulesComponent : WorldObjectComponent { }

    public class OnOffComponent : WorldObjectComponent
    {
        public bool On { get; set; } = true;
    }

    public class FuelSupplyComponent : WorldObjectComponent
    {
        public int Slots { get; private set; }
        public string[] FuelTags { get; private set; }

        public void Initialize(int slots, string[] fuelTags)
        {
            Slots = slots;
            FuelTags = fuelTags;
        }
    }

    public class FuelConsumptionComponent : WorldObjectComponent
    {
        public float Watts { get; private set; }

        public void Initialize(float watts) => Watts = watts;
    }

    public class CraftingComponent : WorldObjectComponent
    {
        // The server keeps each recipe family under the table type it is crafted at.
        public static readonly Dictionary<Type, List<RecipeFamily>> Tables = new Dictionary<Type, List<RecipeFamily>>();

        public IEnumerable<RecipeFamily> Recipes => Tables.GetValueOrDefault(Parent.GetType()) ?? new List<RecipeFamily>();

        public static void AddRecipe(Type tableType, RecipeFamily recipe)
        {
            if (!Tables.ContainsKey(tableType))
                Tables[tableType] = new List<RecipeFamily>();
            Tables[tableType].Add(recipe);
        }
    }

    public class StockpileComponent : WorldObjectComponent
    {
        // No terrain here: the world only keeps each area asked to be cleared.
        public static readonly List<(User Creator, Vector3i Position, Vector3i Size)> ClearedAreas = new List<(User, Vector3i, Vector3i)>();

        public static void ClearPlacementArea(User creator, Vector3i position, Vector3i size, Quaternion rotation, int offset) =>
            ClearedAreas.Add((creator, position, size));
    }
}

namespace Eco.Gameplay.Interactions
{
    public class InteractionContext
    {
        public Dictionary<string, object> Parameters { get; set; }
    }

    public enum InteractResult { Success, NoOp }
}
