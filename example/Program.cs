// The start: does the Eco server's part for QuariLor, with stubs/Eco standing in for the server.
// It loads the mod as the server does, then acts once as a player, and prints what the stand-in kept.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eco.Core.Plugins.Interfaces;
using Eco.Core.Utils;
using Eco.Gameplay.Components;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Systems.Chat;
using Eco.Mods.QuariLor;
using Eco.Shared.Math;

namespace QuariLor.Example
{
    // What the Eco server does with a mod's assembly.
    public static class Server
    {
        /// <summary>
        /// Loaded once, when Server is first used; if no assembly named QuariLor can be found, that
        /// first use fails with a TypeInitializationException wrapping the load error.
        /// </summary>
        public static readonly Assembly Mod = Assembly.Load("QuariLor");

        public static List<IModKitPlugin> InitializePlugins()
        {
            // Makes one instance of each concrete plugin type through its public parameterless
            // constructor; a plugin type without such a constructor makes Activator throw
            // MissingMethodException.
            var plugins = Types<IModKitPlugin>().Select(t => (IModKitPlugin)Activator.CreateInstance(t)).ToList();
            foreach (var plugin in plugins)
            {
                (plugin as IInitializablePlugin)?.Initialize(new TimedTask());
                // A plugin that is not an IServerPlugin prints an empty status, because the null
                // from ?. interpolates as nothing.
                Console.WriteLine($"Plugin {plugin.GetType().Name} status: {(plugin as IServerPlugin)?.GetStatus()}");
            }
            return plugins;
        }

        public static void InitializeMods()
        {
            // Each IModInit type must have exactly one public static parameterless Initialize: if
            // there is none, GetMethod gives null and the Invoke throws NullReferenceException,
            // and if it is overloaded, GetMethod throws AmbiguousMatchException.
            foreach (var type in Types<IModInit>())
                type.GetMethod("Initialize", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>
        /// Main discards this list, so only what each family's constructor does while running here
        /// has any effect.
        /// </summary>
        public static List<RecipeFamily> CreateRecipeFamilies() =>
            Types<RecipeFamily>().Select(t => (RecipeFamily)Activator.CreateInstance(t)).ToList();

        public static InteractResult RightClick(WorldObject target, string parameter) =>
            target.OnActRight(new InteractionContext { Parameters = new Dictionary<string, object> { [parameter] = true } });

        // A chat command is a [ChatCommand] method of an IChatCommandHandler class; arguments not given take their defaults.
        public static void RunChatCommand(string name, User user)
        {
            // Single throws InvalidOperationException unless exactly one public static
            // [ChatCommand] method of that name exists across all handler types.
            var command = Types<IChatCommandHandler>().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .Single(m => m.Name == name && m.GetCustomAttribute<ChatCommandAttribute>() != null);
            // The first parameter gets the user and each later one gets its type's zero value or
            // null, so a (User, int, string) command is called with (user, 0, null).
            var arguments = command.GetParameters()
                .Select((p, i) => i == 0 ? user : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
            command.Invoke(null, arguments.ToArray());
        }

        /// <summary>
        /// Interfaces report IsAbstract, so this filter keeps only concrete classes, plus structs
        /// that implement T.
        /// </summary>
        private static IEnumerable<Type> Types<T>() => Mod.GetTypes().Where(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract);
    }

    public static class Program
    {
        public static void Main()
        {
            // The player is online when the mod loads, so the mod's greeting reaches them.
            var player = User.Join("Player");
            // Plugins start first, then the mods' Initialize methods, then the recipe families;
            // the lists these calls return are not kept.
            Server.InitializePlugins();
            Server.InitializeMods();
            Server.CreateRecipeFamilies();

            // Place builds a new world object of the item's object type and creates it at that
            // position for the player, so greenhouse is the placed object, not the item.
            var greenhouse = new TALDAVIOGreenHouseTomatoItem().Place(player, new Vector3i(10, 0, 20));
            Console.WriteLine($"Right-click on the {greenhouse.DisplayName} with \"Open\": {Server.RightClick(greenhouse, "Open")}");
            greenhouse.Tick();
            var door = new FarmZaunTorItem().Place(player, new Vector3i(30, 0, 20));
            Console.WriteLine($"Right-click on the {door.DisplayName} with \"zaun\": {Server.RightClick(door, "zaun")}");
            door.Tick();
            Server.RunChatCommand("QuariLorInfo", player);
            // Called directly, without going through a chat command.
            Eco.Mods.TALDAVIOFramework.TALDAVIOFramework.TALDAVIOAddItemToUserInventory(player, "Greenhouse Fertilizer", "You got Greenhouse Fertilizer.");

            foreach (var (table, families) in CraftingComponent.Tables)
            {
                Console.WriteLine($"Recipes at {table.Name}:");
                // Item.NameOf prints the item's LocDisplayName, or else its type name without a
                // trailing "Item": an ingredient of TomatoItem with quantity 2 shows as "2
                // Tomato".
                foreach (var recipe in families.SelectMany(f => f.Recipes))
                    Console.WriteLine($"  {recipe.DisplayName}: {string.Join(", ", recipe.Ingredients.Select(i => $"{i.Quantity} {Item.NameOf(i.Item)}"))}"
                        + $" -> {string.Join(", ", recipe.Items.Select(i => $"{i.Quantity} {Item.NameOf(i.Item)}"))}");
            }
            // If the greenhouse has no FuelSupplyComponent, fuel is null and the next line throws
            // a NullReferenceException.
            var fuel = greenhouse.GetComponent<FuelSupplyComponent>();
            Console.WriteLine($"{greenhouse.DisplayName} at {greenhouse.Position3i}: components {string.Join(", ", greenhouse.Components.Select(c => c.GetType().Name))}");
            Console.WriteLine($"  fuel {string.Join(", ", fuel.FuelTags)} in {fuel.Slots} slots, burns {greenhouse.GetComponent<FuelConsumptionComponent>().Watts} W;"
                + $" offers {string.Join(", ", greenhouse.GetComponent<CraftingComponent>().Recipes.Select(f => f.DisplayName))}");
            foreach (var area in StockpileComponent.ClearedAreas)
                Console.WriteLine($"Area cleared for {area.Creator.Name} at {area.Position}, size {area.Size}");
            foreach (var placed in WorldObject.All)
                Console.WriteLine($"{placed.DisplayName} animation: {string.Join(", ", placed.AnimatedStates.Select(s => $"{s.Key}={s.Value}"))}");
            // Messages are printed in the order the player received them, which includes anything
            // the mods sent while they loaded.
            foreach (var message in player.Messages)
                Console.WriteLine($"{player.Name} got [{message.Category}, {message.Tag}] {message.Text}");
            Console.WriteLine($"{player.Name}'s inventory: {string.Join(", ", player.Inventory.Items.Select(i => i.DisplayName))}");
        }
    }
}
