/*
 * Defines a Farmer level 4 recipe that builds one TALDAVIOGreenHouseTomatoItem at the farmer's
 * table. The ingredients are glass, lumber, compost and storage chests. Each ingredient's cost is
 * scaled by the skill and lavish talent named beside it, not by one shared skill.
 */
using System.Collections.Generic;
using Eco.Core.Items;
using Eco.Core.Plugins.Interfaces;
using Eco.Core.Systems;
using Eco.Core.Utils;
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Players;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Property;
using Eco.Shared.Localization;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;

namespace Eco.Mods.QuariLor
{
    [RequiresSkill(typeof(FarmerSkill), 4)]
    public class TALDAVIOGreenHouseTomatoRecipe : RecipeFamily
    {
        public TALDAVIOGreenHouseTomatoRecipe()
        {
            var recipe = new Recipe(
                "Tomato Greenhouse",
                Localizer.DoStr("Tomato Greenhouse"),
                new IngredientElement[]
                {
                    new IngredientElement(typeof(GlassItem), 40, typeof(GlassworkingSkill), typeof(GlassworkingLavishResourcesTalent)),
                    new IngredientElement(typeof(LumberItem), 8, typeof(CarpenterSkill), typeof(CarpentryLavishResourcesTalent)),
                    new IngredientElement(typeof(CompostItem), 5, typeof(BasicEngineeringSkill), typeof(BasicEngineeringLavishResourcesTalent)),
                    new IngredientElement(typeof(StorageChestItem), 5, typeof(BasicEngineeringSkill), typeof(BasicEngineeringLavishResourcesTalent)),
                },

                new CraftingElement[]
                {
                    new CraftingElement<TALDAVIOGreenHouseTomatoItem>(1),
                });

            this.Recipes = new List<Recipe> { recipe };
            // Each craft awards 50 experience, against 1 for the pumpkin and rice recipes.
            this.ExperienceOnCraft = 50;
            // A base of 500 calories, scaled by FarmingSkill.
            this.LaborInCalories = CreateLaborInCaloriesValue(500, typeof(FarmingSkill));
            // A base of 8 minutes, reduced by the farming focused and parallel speed talents.
            this.CraftMinutes = CreateCraftTimeValue(typeof(TALDAVIOGreenHouseTomatoRecipe), 8, typeof(FarmingSkill), typeof(FarmingFocusedSpeedTalent), typeof(FarmingParallelSpeedTalent));
            this.Initialize(Localizer.DoStr("Tomato Greenhouse"), typeof(TALDAVIOGreenHouseTomatoRecipe));
            // Listed at the farmer's table, so the greenhouse is crafted there.
            CraftingComponent.AddRecipe(typeof(FarmersTableObject), this);
        }
    }
}
