/*
 * Places the mod's objects and checks the components built from their RequireComponent attributes,
 * their fuel setup and crop recipes, door toggling through right-click parameters, and removal on
 * Destroy. WorldObject.All and StockpileComponent.ClearedAreas are static and keep entries from
 * every test, so the assertions use Contains rather than counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eco.Gameplay.Components;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Mods.QuariLor;
using Eco.Shared.Math;
using QuariLor.Example;
using Xunit;

namespace QuariLor.Tests
{
    public class ObjectTests
    {
        /// <summary>
        /// One shared player builds everything in this class. It is joined once, when the class is
        /// first used.
        /// </summary>
        private static readonly User Player = User.Join("Builder");

        [Fact]
        public void APlacedGreenhouseGetsItsComponentsFuelAndCropRecipe()
        {
            // The composter is mapped to null: it must have the same fuel setup, but no crop
            // recipe is checked for it.
            var greenhouses = new Dictionary<Item, Type>
            {
                [new TALDAVIOGreenHouseBeetItem()] = typeof(TALDAVIOBeetRecipe),
                [new TALDAVIOGreenHousePumpkinItem()] = typeof(TALDAVIOPumpkinRecipe),
                [new TALDAVIOGreenHouseRiceItem()] = typeof(TALDAVIORiceRecipe),
                [new TALDAVIOGreenHouseTomatoItem()] = typeof(TALDAVIOTomatoRecipe),
                [new TALDAVIOComposterItem()] = null,
            };
            foreach (var (item, crop) in greenhouses)
            {
                var placed = Run.Place(item, Player);

                // Create builds one component per distinct required type, but this list is not
                // made distinct. A type that requires the same component twice, directly or
                // through a base class, would therefore fail here.
                Assert.Equal(placed.GetType().GetCustomAttributes<RequireComponentAttribute>().Select(a => a.ComponentType.Name).Order(),
                    placed.Components.Select(c => c.GetType().Name).Order());
                Assert.Equal(new[] { "Greenhouse Fertilizer" }, placed.GetComponent<FuelSupplyComponent>().FuelTags);
                // Each object has 2 fuel slots and draws 10 W.
                Assert.Equal((2, 10f), (placed.GetComponent<FuelSupplyComponent>().Slots, placed.GetComponent<FuelConsumptionComponent>().Watts));
                if (crop != null)
                    Assert.Contains(placed.GetComponent<CraftingComponent>().Recipes, f => f.GetType() == crop);
                Assert.Contains(placed, WorldObject.All);
            }
            // Run.Place puts objects at (4, 0, 2). At least one of the placed objects must ask to
            // clear an 8 by 5 by 6 area there for this player.
            Assert.Contains((Player, new Vector3i(4, 0, 2), new Vector3i(8, 5, 6)), StockpileComponent.ClearedAreas);
        }

        [Fact]
        public void TheGreenhouseFuelTagIsTheFertilizersRegisteredTag()
        {
            var tag = Assert.Single(Run.Place(new TALDAVIOGreenHouseBeetItem(), Player).GetComponent<FuelSupplyComponent>().FuelTags);

            Assert.Contains(tag, typeof(TALDAVIOGreenHouseFertilizerItem).GetCustomAttributes<TagAttribute>().Select(t => t.Tag));
            // The fuel tag must be a tag of the fertilizer item and must also be registered, or no
            // fertilizer could fill the slots.
            Assert.True(TagDefinition.Registered.ContainsKey(tag));
        }

        [Fact]
        public void TheTomatoGreenhouseDoorOpensAndClosesOnOpen()
        {
            // The object is placed directly rather than through Run.Place, so the result keeps its
            // own type and OpenDoor can be read.
            var greenhouse = new TALDAVIOGreenHouseTomatoItem().Place(Player, new Vector3i(0, 0, 0));

            Assert.Equal(InteractResult.Success, Server.RightClick(greenhouse, "Open"));
            greenhouse.Tick();
            // The door starts open, so the first "Open" click closes it. After Tick the animated
            // state follows the door.
            Assert.False(greenhouse.OpenDoor || greenhouse.AnimatedStates["Open"]);
            Assert.Equal(InteractResult.Success, Server.RightClick(greenhouse, "Open"));
            greenhouse.Tick();
            Assert.True(greenhouse.OpenDoor && greenhouse.AnimatedStates["Open"]);
        }

        [Fact]
        public void TheOpenAnimationIsOffWhileTheGreenhouseIsSwitchedOff()
        {
            var greenhouse = new TALDAVIOGreenHouseTomatoItem().Place(Player, new Vector3i(0, 0, 0));
            // Operating is false once the OnOffComponent is off.
            greenhouse.GetComponent<OnOffComponent>().On = false;
            greenhouse.Tick();

            Assert.True(greenhouse.OpenDoor);
            // The door stays open, but the animation is off while the object is not operating.
            Assert.False(greenhouse.Operating || greenhouse.AnimatedStates["Open"]);
        }

        [Fact]
        public void TheFarmerFenceDoorOpensOnZaun()
        {
            var door = new FarmZaunTorItem().Place(Player, new Vector3i(0, 0, 0));

            Assert.Equal(InteractResult.Success, Server.RightClick(door, "zaun"));
            door.Tick();
            // The fence gate starts closed, so a single "zaun" click opens it, unlike the
            // greenhouse, which starts open.
            Assert.True(door.OpenDoor && door.AnimatedStates["zaun"]);
        }

        [Fact]
        public void DoorsAnswerNoOpWithoutTheirParameterOrWithNoParameters()
        {
            var greenhouse = new TALDAVIOGreenHouseTomatoItem().Place(Player, new Vector3i(0, 0, 0));
            var door = new FarmZaunTorItem().Place(Player, new Vector3i(0, 0, 0));
            var results = new List<InteractResult>();
            var console = Run.Console(() =>
            {
                // A parameter meant for the other door, or a context whose Parameters is null,
                // must return NoOp.
                results.Add(Server.RightClick(greenhouse, "zaun"));
                results.Add(greenhouse.OnActRight(new InteractionContext()));
                results.Add(Server.RightClick(door, "Open"));
                results.Add(door.OnActRight(new InteractionContext()));
            });

            Assert.All(results, r => Assert.Equal(InteractResult.NoOp, r));
            // The captured text must hold this line exactly twice, character for character.
            Assert.Equal(string.Concat(Enumerable.Repeat("Animation Rleased!" + Environment.NewLine, 2)), console);
            // Neither door moved: the greenhouse is still open and the gate still closed.
            Assert.True(greenhouse.OpenDoor && !door.OpenDoor);
        }

        [Fact]
        public void EachPieceIsPlacedFromItsItemAndDestroyed()
        {
            var items = new Item[]
            {
                new FarmZaunItem(), new FarmZaunSmallItem(), new FarmZaunTorItem(), new TALDAVIOGreenHouseMiddleItem(),
                new TALDAVIOGreenHouseEndItem(), new TALDAVIOGreenHouseFrontItem(), new TALDAVIOTomatoBedItem(),
            };
            foreach (var item in items)
            {
                var placed = Run.Place(item, Player);
                // Each placed piece reports, through IRepresentsItem, the item type it was placed
                // from.
                Assert.Equal(item.GetType(), ((IRepresentsItem)placed).RepresentedItemType);
                Assert.Contains(placed, WorldObject.All);

                placed.Destroy();
                // Destroy must take the piece out of the shared world list.
                Assert.DoesNotContain(placed, WorldObject.All);
            }
        }
    }
}
