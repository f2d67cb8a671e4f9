/*
 * Defines a small fence piece as a placeable world object, plus the inventory item that places it.
 * The item is bound to the object through WorldObjectItem<FarmZaunSmallObject>, and the object
 * names the item back through RepresentedItemType, so the two convert into each other when picked
 * up and placed. The class adds no behaviour of its own beyond what the base class and its
 * required components provide.
 */
namespace Eco.Mods.QuariLor
{
    using System;
    using Eco.Shared;
    using Eco.Shared.Serialization;
    using Eco.Shared.Localization;
    using Eco.Simulation.Types;
    using Eco.Shared.Math;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.DynamicValues;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Interactions;
    using Eco.Gameplay.Minimap;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Pipes.Gases;
    using Eco.Gameplay.Pipes.LiquidComponents;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Property;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Systems.Tooltip;
    using Eco.World.Blocks;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Systems.Chat;
    using Eco.Gameplay.Modules;
    using Eco.Shared.Networking;
    using Eco.Gameplay.Pipes;
    using Eco.Gameplay.Systems.Messaging.Notifications;
    using Eco.Shared.Packets;
    using Eco.Gameplay.GameActions;
    using Eco.Shared.Voxel;
    using Eco.Gameplay.Plants;
    using Eco.Gameplay.Systems.Messaging.Mail;
    using Eco.Gameplay.Systems.Messaging.Mail.Context;
    using Eco.Gameplay.Systems.Messaging.Mail.Attachments;
    using Eco.Gameplay.Systems.Messaging.Chat.Channels;
    using Eco.Gameplay.Characters;
    using Eco.Gameplay.Pipes.Electrical;
    using Eco.Gameplay.Pipes.Filters;
    using Eco.Gameplay.Pipes.HeatPipes;
    using Eco.Gameplay.Systems.Messaging.Chat.Commands;
    using Eco.Gameplay.Systems.Messaging.ErrorLogging;
    using Eco.Gameplay.DynamicValues;
    using Eco.Gameplay.Housing.PropertyValues;
    using Eco.Gameplay.Systems.Messaging.Chat.Channels;
    using Eco.Gameplay.Components.Auth;

    /// <summary>
    /// Both RequireComponent attributes make the engine attach the property-permission component
    /// and the solid-ground placement component to every instance; the class body does not touch
    /// either of them.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]

    public class FarmZaunSmallObject : WorldObject, IRepresentsItem
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Small Farmer Fence"); } }
        /// <summary>
        /// Must name the item class below so that the object-to-item mapping matches the item's
        /// generic argument in the other direction.
        /// </summary>
        public virtual Type RepresentedItemType { get { return typeof(FarmZaunSmallItem); } }

        /// <summary>
        /// The Serialized attribute saves this flag with the object, and a fresh placement starts
        /// with it false.
        /// </summary>
        [Serialized] public bool OpenDoor = false;

        protected override void Initialize()
        {

        }

        public override void Destroy()
        {
            base.Destroy();
        }
              

    }

    /// <summary>
    /// The inventory form of the fence. LocDisplayName gives it the same shown name as the object's
    /// DisplayName, so both forms read alike in game.
    /// </summary>
    [Serialized]
    [LocDisplayName("Small Farmer Fence")]
    public class FarmZaunSmallItem : WorldObjectItem<FarmZaunSmallObject>
    {
        static FarmZaunSmallItem()
        {

        }

        public override LocString DisplayDescription { get { return Localizer.DoStr("A small Farmer Fence."); } }

    }
}
