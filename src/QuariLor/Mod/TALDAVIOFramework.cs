/*
 * Provides the mod's shared helpers and its server plugin entry point. Static helpers write text
 * to the server log, to the console or to chat, and each per-player chat helper uses a different
 * message category. One helper looks up an item by a string, puts it into a player's inventory and
 * then tells the player. When the server initializes the plugin, Initialize calls OnLoad, which
 * announces the mod name and version on the console, in the log and to all players, then stores
 * the settings that ReadConfig builds. GetStatus reports the version string as the plugin's
 * status.
 */
namespace Eco.Mods.TALDAVIOFramework
{
    using System;

    using Eco.Core.Plugins;
    using Eco.Core.Plugins.Interfaces;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Systems.Chat;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Systems.Tooltip;
    using Eco.Gameplay.Utils;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Services;
    using Eco.Shared.Networking;
    using Eco.Shared.Serialization;
    using Eco.Core.Serialization;

    using Eco.Gameplay.GameActions;
    using Eco.Shared.Utils;
    using Eco.Gameplay.DynamicValues;
    using Eco.Shared.Items;
    using Eco.Shared.Localization;
    using Eco.Core.Plugins.Interfaces;
    using Eco.Core.Serialization;
    using Eco.Core.Utils.Logging;
    using Eco.Core.Utils;
    using Eco.Gameplay.Players;
    using Eco.Gameplay;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Interactions;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Minimap;
    using Eco.Gameplay.Modules;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Pipes.Gases;
    using Eco.Gameplay.Pipes.LiquidComponents;
    using Eco.Gameplay.Property;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.Tooltip;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Gameplay.Pipes;
    using Eco.Gameplay.Systems.Messaging.Notifications;
    using Eco.Gameplay.Systems.Messaging.Chat.Commands;
    using Eco.Gameplay.Systems.Messaging.Chat.Channels;
    using Eco.Gameplay.Aliases;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Serialization;

    public class TALDAVIOFramework : IModKitPlugin, IServerPlugin, IInitializablePlugin
    {
        /// <summary>
        /// These three static strings are writable and are joined into every load message, and
        /// ModVersion is also the plugin status. With the values shown, the chat line reads
        /// "QuariLor Version: 0.9.2_Beta for Eco 0.9.3.X loaded."
        /// </summary>
        public static string ModName = "QuariLor";
        public static string ModVersion = "0.9.2_Beta";
        public static string TALDAVIOEcoVersion = "0.9.3.X";

        /// <summary>
        /// Holds the settings that ReadConfig returns. Only OnLoad assigns it, so it stays null
        /// until OnLoad has run.
        /// </summary>
        private TALDAVIOFramerworkSettingsData TALDAVIOFrameworkData;

        public void TALDAVIORange(int start, int end)
        {
            var range = new Eco.Shared.Math.Range(start, end);
            Convert.ToInt32(range);
        }

        /// <summary>
        /// The parameter hides the static field of the same name, so the string passed in comes
        /// back unchanged and the static ModName is not read.
        /// </summary>
        public static string TALDAVIOModName(string ModName)
        {
            return ModName;
        }
        /// <summary>
        /// Same shadowing as above: the argument is returned, not the static ModVersion.
        /// </summary>
        public static string TALDAVIOModVersion(string ModVersion)
        {
            return ModVersion;
        }

        

        /// <summary>
        /// Writes the localized text to the server log as a warning-level line, not to chat.
        /// </summary>
        public static void TALDAVIODebug(string s)
        {          
            Log.WriteWarningLineLocStr(Localizer.DoStr(s));            
        }
                      
        public static void TALDAVIOConsole(string s, ConsoleColor c)
        {
            Console.WriteLine(Localizer.DoStr(s), c);
        }
        public static void TALDAVIOConsoleYellow(string s)
        {
            Console.WriteLine(Localizer.DoStr(s), ConsoleColor.Yellow);
        }
        public static void TALDAVIOConsoleRed(string s)
        {
            Console.WriteLine(Localizer.DoStr(s), ConsoleColor.Red);
        }
        public static void TALDAVIOConsoleGreen(string s)
        {
            Console.WriteLine(Localizer.DoStr(s), ConsoleColor.Green);
        }
        /// <summary>
        /// The four per-player helpers differ only in message category: SystemBlock here, then
        /// Errors, SystemPopup and UserBlock below. All four pass no chat tags.
        /// </summary>
        public static void TALDAVIOTouserInfo(User user, string message)
        {
            ChatManager.ServerMessageToPlayerLocStr(message, user, DefaultChatTags.None, MessageCategory.SystemBlock);
        }
        public static void TALDAVIOTouserError(User user, string message)
        {
            ChatManager.ServerMessageToPlayerLocStr(message, user, DefaultChatTags.None, MessageCategory.Errors);
        }
        public static void TALDAVIOToUSerInfoBox(User user, string message)
        {
            ChatManager.ServerMessageToPlayerLocStr(message, user, DefaultChatTags.None, MessageCategory.SystemPopup);
        }
        public static void TALDAVIOToUserPopup(User user, string message)
        {
            ChatManager.ServerMessageToPlayerLocStr(message, user, DefaultChatTags.None, MessageCategory.UserBlock);
        }
        /// <summary>
        /// Unlike the per-player helpers, this localizes the text with Localizer.DoStr first and
        /// sends it to all players as a SystemBlock message.
        /// </summary>
        public static void TALDAVIOHighRackMessageToAll(string message)
        {
            ChatManager.ServerMessageToAll(Localizer.DoStr(message), DefaultChatTags.None, MessageCategory.SystemBlock);
        }

        public static void TALDAVIOAddItemToUserInventory(User user, string GameItem, string Message)
        {
            // The item is resolved from the user and the given string. TryAddItem's result is not
            // checked, so the message below is sent whether or not the item went in.
            Item seed = Item.GetItemByString(user, GameItem);
            user.Inventory.TryAddItem(seed, user);
            TALDAVIOTouserInfo(user, Message);
        }

        public void OnLoad()
        {
            // The full text goes to the console and to the server log, and a shorter form without
            // the support note is broadcast to all players.
            TALDAVIOConsole(ModName + " Version: " + ModVersion + " for Eco " + TALDAVIOEcoVersion + " loaded! Support by modsupport.example - Community", ConsoleColor.Yellow);
            TALDAVIODebug(ModName + " Version: " + ModVersion + " for Eco " + TALDAVIOEcoVersion + " loaded! Support by modsupport.example - Community");
            TALDAVIOHighRackMessageToAll(ModName + " Version: " + ModVersion + " for Eco " + TALDAVIOEcoVersion + " loaded.");

            // The settings are built only after all three announcements have gone out.
            TALDAVIOFrameworkData = ReadConfig();
        }

      
        void IInitializablePlugin.Initialize(TimedTask timer)
        {
            // OnLoad already broadcasts the same line, so each initialize sends the load message
            // to all players twice.
            OnLoad();
            TALDAVIOHighRackMessageToAll(ModName + " Version: " + ModVersion + " for Eco " + TALDAVIOEcoVersion + " loaded.");
        }

        string IServerPlugin.GetStatus()
        {
            // The status text is just the version string, for example "0.9.2_Beta".
            return ModVersion;
        }

        /// <summary>
        /// Builds a new settings object from fixed values on every call. Nothing is read from a
        /// file.
        /// </summary>
        public TALDAVIOFramerworkSettingsData ReadConfig()
        {
            return new TALDAVIOFramerworkSettingsData
            {
                SetRackGlobaly = true,
                GlobalRackSlots = "test"
            };
        }

    }

    /// <summary>
    /// Plain holder for the two settings. ReadConfig is the only code shown that fills it, and the
    /// auto-properties accept any value.
    /// </summary>
    public class TALDAVIOFramerworkSettingsData
    {
        public bool SetRackGlobaly { get; set; }

        public string GlobalRackSlots { get; set; }
    }
}
