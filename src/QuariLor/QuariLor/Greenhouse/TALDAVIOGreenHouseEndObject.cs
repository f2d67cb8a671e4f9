/*
 * Defines the Greenhouse Composter as a placeable world object that is tied to its item type
 * through RepresentedItemType. It requires only the property-permission and solid-ground
 * components. It sets up no fuel or crafting components, unlike the Rice greenhouse, so it has no
 * fuel slots and no recipes of its own. Creation and destruction defer entirely to the base class.
 */
using System;
using Eco.Gameplay.Items;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Pipes.LiquidComponents;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Components;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.GameActions;
using Eco.Gameplay.Players;
using Eco.Gameplay.Systems.Chat;
using Eco.Gameplay.Pipes;
using Eco.Gameplay.Systems.Messaging.Notifications;
using Eco.Gameplay.Pipes.Gases;
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Systems.Tooltip;
using Eco.World.Blocks;
using Eco.Core.Serialization;
using Eco.Shared.Serialization;
using Eco.Shared.Localization;
using Eco.Shared.View;
using Eco.Simulation.Types;
using Eco.Shared.Math;
using Eco.Shared.Utils;
using Eco.Shared.Input;
using Eco.Mods.TechTree;
using Eco.Shared.Items;
using Eco.Core.Items;

namespace Eco.Mods.QuariLor
{
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]

    public class TALDAVIOGreenHouseEndObject : WorldObject, IRepresentsItem
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Greenhouse Composter"); } }
        public override TableTextureMode TableTexture => TableTextureMode.Basic;

        public virtual Type RepresentedItemType { get { return typeof(TALDAVIOGreenHouseEndItem); } }

        private static string[] fuelTagList = new string[] { "Greenhouse Fertilizer" };
        
        /// <summary>
        /// Adds nothing to the base creation step.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
        }

        /// <summary>
        /// Runs no setup. The Rice greenhouse, by contrast, configures its fuel supply and
        /// consumption in this method.
        /// </summary>
        protected override void Initialize()
        {
           
        }
      
      
        public override void Destroy()
        {
            base.Destroy();

        }
       

    } //class TALDAVIOGreenHouseEndObject

}
