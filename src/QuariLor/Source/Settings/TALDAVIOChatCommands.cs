/*
 * Gives players a chat command that shows a fixed farming-resource summary. Two helpers wrap
 * ChatManager to send a localized server message to a single user, and they differ only in message
 * category: PopUp or Notification.
 */
using Eco.Gameplay.Players;
using Eco.Gameplay.Systems.Chat;
using Eco.Shared.Services;

namespace Eco.Mods.QuariLor
{
    public class QuariLorModSettings : IChatCommandHandler 
    {
        public static void TALDAVIOToUSerInfoBox(User user, string message)
        {
            ChatManager.ServerMessageToPlayerLocStr(message, user, DefaultChatTags.PopUp, MessageCategory.PopUp);
        }

        public static void TALDAVIOToUserPopup(User user, string message)
        {
            ChatManager.ServerMessageToPlayerLocStr(message, user, DefaultChatTags.PopUp, MessageCategory.Notification);
        }


        [ChatCommand(displayText: "Farmer Ressources overview", ChatAuthorizationLevel.User)]
        public static void QuariLorInfo(User user, User targetuser, float Value)
        {            
            // The text is a fixed string, and it goes only to the calling user through the
            // PopUp-category helper.
            TALDAVIOToUSerInfoBox(user, "The Greenhouse needs 10W and the Fertilizer has a Fuel of 36000. For 100 Tomatoes you  will need 12 Greenhouse Fertilizer without Mods!");
        }
    }
}
