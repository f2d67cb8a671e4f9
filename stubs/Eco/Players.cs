// A stand-in for the Eco server (Eco.Gameplay.Players, .Systems.Chat): players keep what they are sent; no chat parser.
using System;
using System.Collections.Generic;
using Eco.Gameplay.Items;
using Eco.Gameplay.Players;
using Eco.Shared.Localization;
using Eco.Shared.Services;

namespace Eco.Gameplay.Players
{
    public class User(string name)
    {
        // Every player that has joined.
        public static readonly List<User> Online = new List<User>();

        public string Name { get; } = name;
        public Inventory Inventory { get; } = new Inventory();
        public List<(string Text, DefaultChatTags Tag, MessageCategory Category)> Messages { get; } = new List<(string, DefaultChatTags, MessageCategory)>();

        public static User Join(string name)
        {
            var user = new User(name);
            Online.Add(user);
            return user;
        }
    }
}

namespace Eco.Gameplay.Systems.Chat
{
    public static class ChatManager
    {
        public static void ServerMessageToPlayerLocStr(string message, User user, DefaultChatTags tag, MessageCategory category) =>
            user.Messages.Add((message, tag, category));

        /// <summary>
        /// Reaches every user who has ever joined, because nothing here removes anyone from Online;
        /// Eco's version goes to the players connected at the time.
        /// </summary>
        public static void ServerMessageToAll(LocString message, DefaultChatTags tag, MessageCategory category)
        {
            foreach (var user in User.Online)
                ServerMessageToPlayerLocStr(message, user, tag, category);
        }
    }

    // Marks a class whose [ChatCommand] methods are chat commands.
    public interface IChatCommandHandler { }

    public enum ChatAuthorizationLevel { User }

    [AttributeUsage(AttributeTargets.Method)]
    public class ChatCommandAttribute(string displayText, ChatAuthorizationLevel level) : Attribute
    {
        public string DisplayText { get; } = displayText;
        public ChatAuthorizationLevel Level { get; } = level;
    }
}
