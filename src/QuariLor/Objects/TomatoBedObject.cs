/*
 * Defines the placed Tomato Bed world object. It can only be placed on solid ground under property
 * authorization, and it maps back to TALDAVIOTomatoBedItem, so picking it up yields that item.
 */
using System;
using Eco.Core.Items;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Networking;
using Eco.Gameplay.Objects;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Pipes;
using Eco.Gameplay.Pipes.LiquidComponents;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Pipes.Gases;
using Eco.Mods.TechTree;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Localization;
using Eco.Shared.Networking;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;
using Eco.Shared.View;

namespace Eco.Mods.QuariLor

{
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class TALDAVIOTomatoBedObject : WorldObject, IRepresentsItem
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Tomato Bed"); } }
        /// <summary>
        /// Links this object to its item type, the reverse of the item's generic argument.
        /// </summary>
        public virtual Type RepresentedItemType { get { return typeof(TALDAVIOTomatoBedItem); } }



        protected override void Initialize()
        {

        }

        /// <summary>
        /// Adds nothing to the base teardown.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
