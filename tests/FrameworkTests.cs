/*
 * Checks what loading the framework plugin prints and sends, how its message helpers route text to
 * the console and to players, how items are granted by name, and a chat command. Run.Console
 * captures standard output around a call, and each player made by User.Join keeps its received
 * Messages as (text, tag, category) tuples that the tests compare in order. Registries, joined
 * players and placed objects are static and stay between tests, which is why Run.cs turns off
 * parallel test runs.
 */
using System;
using System.Linq;
using System.Reflection;
using Eco.Core.Plugins.Interfaces;
using Eco.Gameplay.Players;
using Eco.Mods.QuariLor;
using Eco.Mods.TALDAVIOFramework;
using Eco.Shared.Services;
using QuariLor.Example;
using Xunit;
using Framework = Eco.Mods.TALDAVIOFramework.TALDAVIOFramework;

namespace QuariLor.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void LoadingTheModGreetsConsoleLogAndPlayersAndReadsTheSettings()
        {
            // The player joins before the plugins start, so the test sees what an already
            // connected player gets at load: the same greeting twice, both in the SystemBlock
            // category.
            var player = User.Join("Early");
            IModKitPlugin plugin = null;
            // Single() throws unless exactly one plugin is initialized. The plugin is captured
            // inside the lambda so it can be used after the console is restored.
            var console = Run.Console(() => plugin = Server.InitializePlugins().Single());

            // This is the shared start of all three greetings. The console line adds the support
            // text and a newline, the warning log adds a "[Warning] " prefix, and the player line
            // ends with a period.
            const string loaded = "QuariLor Version: 0.9.2_Beta for Eco 0.9.3.X loaded";
            Assert.Contains(loaded + "! Support by modsupport.example - Community" + Environment.NewLine, console);
            // The stub log writes warnings to the console, so the warning shows up in the same
            // captured text as the plain line.
            Assert.Contains("[Warning] " + loaded + "! Support", console);
            Assert.Equal(new[] { (loaded + ".", DefaultChatTags.None, MessageCategory.SystemBlock), (loaded + ".", DefaultChatTags.None, MessageCategory.SystemBlock) }, player.Messages);
            Assert.Equal("0.9.2_Beta", ((IServerPlugin)plugin).GetStatus());
            // The settings are read by reflection from a non-public instance field with this exact
            // name. If the field is renamed, GetField returns null and the cast line throws, so
            // the test fails instead of passing silently.
            var settings = (TALDAVIOFramerworkSettingsData)typeof(Framework).GetField("TALDAVIOFrameworkData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin);
            Assert.True(settings.SetRackGlobaly);
            Assert.Equal("test", settings.GlobalRackSlots);
        }

        [Fact]
        public void MessagesReachConsoleLogAndPlayersInTheirCategories()
        {
            var player = User.Join("Reader");
            // Only the console helpers run inside the capture. Their colour argument leaves no
            // trace in the captured text, so only the text and the line order are checked.
            var console = Run.Console(() =>
            {
                Framework.TALDAVIODebug("debug");
                Framework.TALDAVIOConsole("plain", ConsoleColor.Blue);
                Framework.TALDAVIOConsoleYellow("yellow");
                Framework.TALDAVIOConsoleRed("red");
                Framework.TALDAVIOConsoleGreen("green");
            });
            // These calls go to the player, not the console, and each helper is tied to one (tag,
            // category) pair in the expected list below.
            Framework.TALDAVIOTouserInfo(player, "info");
            Framework.TALDAVIOTouserError(player, "error");
            Framework.TALDAVIOToUSerInfoBox(player, "box");
            Framework.TALDAVIOToUserPopup(player, "popup");
            // The broadcast reaches this player too and arrives in SystemBlock.
            Framework.TALDAVIOHighRackMessageToAll("all");
            // These helpers share names with the framework's own but differ in routing: both use
            // the PopUp tag, one with the PopUp category and one with Notification.
            QuariLorModSettings.TALDAVIOToUSerInfoBox(player, "settings box");
            QuariLorModSettings.TALDAVIOToUserPopup(player, "settings popup");

            // The trailing empty string gives a final newline. "debug" comes first and is the only
            // line with the warning prefix.
            Assert.Equal(string.Join(Environment.NewLine, "[Warning] debug", "plain", "yellow", "red", "green", ""), console);
            // The list must match exactly, so any extra message sent to this player during the
            // calls above fails the test.
            Assert.Equal(new[]
            {
                ("info", DefaultChatTags.None, MessageCategory.SystemBlock),
                ("error", DefaultChatTags.None, MessageCategory.Errors),
                ("box", DefaultChatTags.None, MessageCategory.SystemPopup),
                ("popup", DefaultChatTags.None, MessageCategory.UserBlock),
                ("all", DefaultChatTags.None, MessageCategory.SystemBlock),
                ("settings box", DefaultChatTags.PopUp, MessageCategory.PopUp),
                ("settings popup", DefaultChatTags.PopUp, MessageCategory.Notification),
            }, player.Messages);
        }

        [Fact]
        public void APlayerIsGivenTheItemThatTheNameNamesAndNothingForAnUnknownName()
        {
            var player = User.Join("Farmer");
            Framework.TALDAVIOAddItemToUserInventory(player, "Greenhouse Fertilizer", "Here you are.");
            // An unknown name adds no item, but its message is still sent: the player holds one
            // item and has received both texts.
            Framework.TALDAVIOAddItemToUserInventory(player, "No Such Thing", "Nothing.");

            Assert.IsType<TALDAVIOGreenHouseFertilizerItem>(Assert.Single(player.Inventory.Items));
            Assert.Equal(new[] { "Here you are.", "Nothing." }, player.Messages.Select(m => m.Text));
        }

        [Fact]
        public void TheChatCommandQuariLorInfoShowsThePlayerAPopUp()
        {
            var player = User.Join("Asker");
            Server.RunChatCommand("QuariLorInfo", player);

            var message = Assert.Single(player.Messages);
            // The watts and fuel figures in the text agree with the 10 W consumption checked in
            // ObjectTests and the 36000 fuel checked in ItemTests. Only the start of the text is
            // fixed.
            Assert.StartsWith("The Greenhouse needs 10W and the Fertilizer has a Fuel of 36000. ", message.Text);
            Assert.Equal((DefaultChatTags.PopUp, MessageCategory.PopUp), (message.Tag, message.Category));
        }
    }
}
