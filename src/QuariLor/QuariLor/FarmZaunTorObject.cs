/*
 * Defines a fence gate that players can open and close, as a world object plus its placing item. A
 * right-click carrying a "zaun" parameter flips the serialized OpenDoor flag. Each Tick then
 * pushes that flag, gated by Operating, to the animated state of the same name so the gate shows
 * open or shut. Because the flag is saved, a gate left open stays open after the world reloads.
 */
using System;
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Pipes;
using Eco.Gameplay.Systems.Messaging.Notifications;
using Eco.Gameplay.GameActions;
using Eco.Mods.TALDAVIOFramework;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Localization;
using Eco.Shared.Networking;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;
using Eco.Shared.View;
using Eco.Simulation.Types;
using Eco.World.Blocks;

namespace Eco.Mods.QuariLor
{
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]

    public class FarmZaunTorObject : WorldObject, IRepresentsItem
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Farmer Fence Door"); } }
        public virtual Type RepresentedItemType { get { return typeof(FarmZaunTorItem); } }

        [Serialized] public bool OpenDoor = false;

        protected override void Initialize()
        {

        }

        /// <summary>
        /// Only interactions whose parameter dictionary contains the key "zaun" toggle the gate.
        /// The null check runs first, so an interaction with no parameters falls through instead of
        /// throwing. Any other right-click logs a console message through the TALDAVIO framework
        /// and returns NoOp, leaving OpenDoor unchanged.
        /// </summary>
        public override InteractResult OnActRight(InteractionContext context)
        {
            if ((context.Parameters != null && context.Parameters.ContainsKey("zaun")))
            {
                OpenDoor = !OpenDoor;
                return InteractResult.Success;
            }

            TALDAVIOFramework.TALDAVIOFramework.TALDAVIOConsoleGreen("Animation Rleased!");
            return InteractResult.NoOp;
        }

        /// <summary>
        /// The animated state is re-sent on every tick, not only at toggle time, so a change in
        /// Operating also shows. For example, OpenDoor true with Operating false yields false, and
        /// the gate shows closed until the object operates again.
        /// </summary>
        public override void Tick()
        {
            base.Tick();
            SetAnimatedState("zaun", Operating && this.OpenDoor);
        }

        public override void Destroy()
        {
            base.Destroy();

        }

    }

    [Serialized]
    [LocDisplayName("Farmer Fence Door")]
    public class FarmZaunTorItem : WorldObjectItem<FarmZaunTorObject>
    {
        static FarmZaunTorItem()
        {
   
        }

        public override LocString DisplayDescription { get { return Localizer.DoStr("A Farmer Fence with an Door."); } }

    }
}
