/*
 * Declares the placeable Greenhouse Composter item whose generic argument makes it place a
 * TALDAVIOGreenHouseFrontObject. That object reports this item back through RepresentedItemType,
 * so the item and object map to each other.
 */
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
    public class TALDAVIOGreenHouseFrontItem : WorldObjectItem<TALDAVIOGreenHouseFrontObject>, IPersistentData
    {
        public override LocString DisplayDescription => Localizer.DoStr("A Greenhouse to grow Composters.");

        // Serialized with the item and listed as tooltip children. The type is object, so its
        // contents are not constrained here.
        [Serialized, TooltipChildren] public object PersistentData { get; set; }
    }
}
