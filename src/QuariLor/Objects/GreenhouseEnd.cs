/*
 * Declares two greenhouse types that do not refer to each other. The first is a placeable item
 * whose generic argument makes it place a TALDAVIOGreenHouseEndObject. The second is a world
 * object, TALDAVIOGreenHouseFrontObject, that needs property authorization and solid ground and
 * reports TALDAVIOGreenHouseFrontItem as its item. That item is declared in GreenhouseFront.cs,
 * which closes the loop between front item and front object.
 */
using System;
using System.ComponentModel;
using Eco.Core.Items;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Players;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Shared;
using Eco.Shared.Items;
using Eco.Shared.Math;
using Eco.Shared.Localization;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;
using Eco.Shared.View;
using Eco.Shared.Networking;
using Eco.Gameplay.Plants;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using Eco.Gameplay.Pipes.Gases;

namespace Eco.Mods.QuariLor
{
    [Serialized]
    [LocDisplayName("Greenhouse Composter")]
    [Ecopedia("Work Stations", "Craft Tables", createAsSubPage: true, InPageTooltip.DynamicTooltip)]
    [AllowPluginModules(Tags = new[] { "BasicUpgrade" }, ItemTypes = new[] { typeof(FarmingUpgradeItem), typeof(FertilizersUpgradeItem) })]
    public class TALDAVIOGreenHouseEndItem : WorldObjectItem<TALDAVIOGreenHouseEndObject>, IPersistentData
    {
        public override LocString DisplayDescription => Localizer.DoStr("A Greenhouse to grow Composters.");

        // Saved with the item and shown in its tooltip through TooltipChildren. The type is plain
        // object, so anything serializable can be stored here.
        [Serialized, TooltipChildren] public object PersistentData { get; set; }

    }
}

namespace Eco.Mods.QuariLor
{
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class TALDAVIOGreenHouseFrontObject : WorldObject, IRepresentsItem
    {
        private static string[] fuelTagList = new string[] { "Greenhouse Fertilizer" };
        public override LocString DisplayName { get { return Localizer.DoStr("Greenhouse Composter"); } }
        /// <summary>
        /// Virtual, so a subclass can map the object to a different item type.
        /// </summary>
        public virtual Type RepresentedItemType { get { return typeof(TALDAVIOGreenHouseFrontItem); } }
        public override TableTextureMode TableTexture => TableTextureMode.Wood;

        /// <summary>
        /// Adds no setup of its own beyond the base creation.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
        }

        protected override void Initialize()
        {

        }

        /// <summary>
        /// Cleanup is left entirely to the base WorldObject.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
