/*
 * Defines the Fertilizers level 5 recipe that makes Greenhouse Fertilizer from compost and fiber
 * filler. The constructor fills the recipe list first, then sets labor and craft time, then calls
 * Initialize. Finally it registers the family on the farmer's table, so the fertilizer is crafted
 * there rather than inside a greenhouse.
 */
using System.Collections.Generic;
using Eco.Core.Items;
using Eco.Core.Plugins.Interfaces;
using Eco.Core.Systems;
using Eco.Core.Utils;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Players;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Localization;
using Eco.Shared.Networking;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;
using Eco.Shared.View;
using Eco.Gameplay.Pipes.LiquidComponents;
using Eco.Gameplay.Pipes.Gases;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Property;
using Eco.Mods.TechTree;
using Eco.Gameplay.Components;
using Eco.Gameplay.Pipes;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Minimap;
using Eco.Shared.Items;

namespace Eco.Mods.QuariLor
{
    [RequiresSkill(typeof(FertilizersSkill), 5)]
    public class TALDAVIOGreenHouseFertilizerRecipe : RecipeFamily
    {
        public TALDAVIOGreenHouseFertilizerRecipe()
        {
            // One recipe: 1 compost plus 1 fiber filler produce the fertilizer item. Each input is
            // reduced by FertilizersSkill and the lavish-resources talent, and the output uses
            // CraftingElement's default quantity.
            this.Recipes = new List<Recipe>
            {
                new Recipe(
                    "TALDAVIOGreenHouseFertilizer",
                    Localizer.DoStr("Greenhouse Fertilizer"),
                    new IngredientElement[]
                    {
                        new IngredientElement(typeof(CompostItem), 1, typeof(FertilizersSkill),typeof(FertilizersLavishResourcesTalent)),
                        new IngredientElement(typeof(FiberFillerItem), 1, typeof(FertilizersSkill),typeof(FertilizersLavishResourcesTalent)),
                    },
                    new CraftingElement[]
                    {
                        new CraftingElement<TALDAVIOGreenHouseFertilizerItem>(),
                    })
            };
            // A base of 25 calories, scaled by FertilizersSkill.
            this.LaborInCalories = CreateLaborInCaloriesValue(25, typeof(FertilizersSkill));
            // A base of 0.3 minutes, about 18 seconds, shortened by the fertilizers focused and
            // parallel speed talents.
            this.CraftMinutes = CreateCraftTimeValue(typeof(TALDAVIOGreenHouseFertilizerRecipe), 0.3f, typeof(FertilizersSkill), typeof(FertilizersFocusedSpeedTalent), typeof(FertilizersParallelSpeedTalent));
            // Called after Recipes, labor and time are assigned, so the family is initialized with
            // its full recipe list and costs.
            this.Initialize(Localizer.DoStr("Greenhouse Fertilizer"), typeof(TALDAVIOGreenHouseFertilizerRecipe));

            // Registering on FarmersTableObject makes this recipe appear at that table.
            CraftingComponent.AddRecipe(typeof(FarmersTableObject), this);
        }
    }
}
