/*
 * Defines the Greenhouse Fertilizer item. Its attributes make it usable as fuel and as currency,
 * put it in the Tool category, and cap a stack at 20. The static constructor sets the fertilizer's
 * nutrient values on the inherited nutrients list.
 */
using System.Collections.Generic;
using Eco.Core.Items;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Shared;
using Eco.Shared.Localization;
using Eco.Shared.Serialization;
using Eco.Gameplay.Items;
using Eco.Gameplay.Players;
using Eco.Core.Utils;
using Eco.Mods.TechTree;
using System.ComponentModel;

namespace Eco.Mods.QuariLor
{   [Serialized]
    [LocDisplayName("Greenhouse Fertilizer")]
    [Fuel(36000f)]
    [Tag("Fuel")]
    [Currency]
    [Weight(500)]
    [Tag("Currency")]
    [Category("Tool")]
    [Tag("Greenhouse Fertilizer")]
    [MaxStackSize(20)]
    [Ecopedia("Items", "Fertilizer", createAsSubPage: true, InPageTooltip.DynamicTooltip)]
    public class TALDAVIOGreenHouseFertilizerItem : FertilizerItem<TALDAVIOGreenHouseFertilizerItem>
    {
        /// <summary>
        /// Runs once, before the type is first used. It assigns a new list, so any entries already
        /// in nutrients are dropped, leaving exactly these three.
        /// </summary>
        static TALDAVIOGreenHouseFertilizerItem()
        {
            nutrients = new List<NutrientElement>();
            nutrients.Add(new NutrientElement("Nitrogen", 2));
            nutrients.Add(new NutrientElement("Phosphorus", 1));
            // The float 3.7f and the ints 2 and 1 all go into the same NutrientElement
            // constructor.
            nutrients.Add(new NutrientElement("Potassium", 3.7f));
        }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Greenhouse Fertilizer will only be used in the Greenhouse's to grow plant's!"); } }

    }
}
