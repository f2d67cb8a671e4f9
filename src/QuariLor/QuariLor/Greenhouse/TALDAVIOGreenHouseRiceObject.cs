/*
 * Defines the Rice Greenhouse, a fuel-driven crafting station, and the item that places it. The
 * object's attributes attach on/off, linking, crafting, plugin-module and fuel components.
 * Initialize then configures the fuel pair so that the station loads only items tagged Greenhouse
 * Fertilizer. The item side registers the station in the Ecopedia, limits which upgrade modules
 * fit, and keeps a serialized PersistentData value.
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
    /// <summary>
    /// Each RequireComponent makes the engine attach that component to the object. Initialize below
    /// relies on FuelSupplyComponent and FuelConsumptionComponent being among them.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(OnOffComponent))]
    [RequireComponent(typeof(LinkComponent))]
    [RequireComponent(typeof(CraftingComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    [RequireComponent(typeof(PluginModulesComponent))]
    [RequireComponent(typeof(FuelSupplyComponent))]
    [RequireComponent(typeof(FuelConsumptionComponent))]

    public class TALDAVIOGreenHouseRiceObject : WorldObject, IRepresentsItem
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Rice Greenhouse"); } }
        public override TableTextureMode TableTexture => TableTextureMode.Basic;

        public virtual Type RepresentedItemType { get { return typeof(TALDAVIOGreenHouseRiceItem); } }

        /// <summary>
        /// These are the tag names handed to the fuel supply. An item must carry one of them to be
        /// loaded into the fuel slots.
        /// </summary>
        private static string[] fuelTagList = new string[] { "Greenhouse Fertilizer" };

        protected override void OnCreate()
        {
            base.OnCreate();
        }

        protected override void Initialize()
        {
            // Sets up two fuel slots restricted to the tag list above, and a consumption rate of
            // 10 that the fuel component draws while the station runs.
            this.GetComponent<FuelSupplyComponent>().Initialize(2, fuelTagList);
            this.GetComponent<FuelConsumptionComponent>().Initialize(10);           
        }

        public override void Destroy()
        {
            base.Destroy();

        }
       

    } //class TALDAVIOGreenHouseRiceObject

    /// <summary>
    /// The Ecopedia attribute lists the station as a subpage under Work Stations / Craft Tables.
    /// AllowPluginModules accepts modules tagged BasicUpgrade, plus the farming and fertilizers
    /// upgrade items.
    /// </summary>
    [Serialized]
    [LocDisplayName("Rice Greenhouse")]
    [Ecopedia("Work Stations", "Craft Tables", createAsSubPage: true, InPageTooltip.Required)]
    [AllowPluginModules(Tags = new[] { "BasicUpgrade" }, ItemTypes = new[] { typeof(FarmingUpgradeItem), typeof(FertilizersUpgradeItem) })]
    public class TALDAVIOGreenHouseRiceItem : WorldObjectItem<TALDAVIOGreenHouseRiceObject>, IPersistentData
    {
        static TALDAVIOGreenHouseRiceItem()
        {

        }

        public override LocString DisplayDescription { get { return Localizer.DoStr("A Greenhouse to grow Rice."); } }

        // Required by IPersistentData. The Serialized attribute saves the value, and
        // TooltipChildren marks its contents for inclusion in the item's tooltip.
        [Serialized, TooltipChildren] public object PersistentData { get; set; }
    }
}
