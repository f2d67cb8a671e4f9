/*
 * Defines a Farmer level 3 recipe that consumes rice and returns a larger, randomly chosen amount
 * of rice. It is registered on TALDAVIOGreenHouseRiceObject, so it is crafted there.
 */
using System;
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
    [RequiresSkill(typeof(FarmerSkill), 3)]
    public class TALDAVIORiceRecipe : RecipeFamily
    {
        public TALDAVIORiceRecipe()
        {
            Random rnd = new Random();
            // Next(130, 165) yields 130 to 164. It is fixed when the family is constructed, so
            // each craft returns the same amount. At the minimum, 33 rice in gives 130 out, a net
            // gain of 97.
            int riceSeedMax = rnd.Next(130, 165);
            var recipe = new Recipe(
                "Rice",
                Localizer.DoStr("Rice"),
                new IngredientElement[]
                {
                    new IngredientElement(typeof(RiceItem), 33, typeof(FarmerSkill), typeof(FarmingLavishResourcesTalent)),
                },

                   new CraftingElement[]
                {
                    new CraftingElement<RiceItem>(riceSeedMax),
                });

            this.Recipes = new List<Recipe> { recipe };
            this.ExperienceOnCraft = 1;
            this.LaborInCalories = CreateLaborInCaloriesValue(300, typeof(FarmerSkill));
            // The base time is 720 minutes, shortened by the farming speed talents.
            this.CraftMinutes = CreateCraftTimeValue(typeof(TALDAVIORiceRecipe), 720, typeof(FarmerSkill), typeof(FarmingFocusedSpeedTalent), typeof(FarmingParallelSpeedTalent));
            this.Initialize(Localizer.DoStr("Rice"), typeof(TALDAVIORiceRecipe));
            CraftingComponent.AddRecipe(typeof(TALDAVIOGreenHouseRiceObject), this);
        }
    }
}
