using System;
using System.Collections.Generic;
using System.IO;
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Shared.Math;
using QuariLor.Example;
using Xunit;

// The server's registries are static, as in one running server: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuariLor.Tests
{
    internal static class Run
    {
        // The mod as the server loads it, once: its IModInit types initialized and its recipe families created.
        static Run()
        {
            // Mods are initialized before recipe families are created; a static constructor runs
            // once, so every registry is filled once for the whole test run.
            Server.InitializeMods();
            Server.CreateRecipeFamilies();
        }

        public static List<RecipeFamily> OfferedAt(Type table) => CraftingComponent.Tables[table];

        /// <summary>
        /// dynamic because Place is called on the concrete item type; every piece goes at (4, 0,
        /// 2).
        /// </summary>
        public static WorldObject Place(Item item, User user) => ((dynamic)item).Place(user, new Vector3i(4, 0, 2));

        // What the action writes to the console.
        public static string Console(Action action)
        {
            var before = System.Console.Out;
            var output = new StringWriter();
            System.Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally so an action that throws does not leave the console captured
                // for later tests.
                System.Console.SetOut(before);
            }
            return output.ToString();
        }
    }
}
