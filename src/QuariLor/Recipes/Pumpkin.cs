/*
 * Defines a Farmer level 3 recipe that turns pumpkin seeds into pumpkins plus a random number of
 * seeds. It is registered on TALDAVIOGreenHousePumpkinObject, so it is crafted there and not at a
 * standard table.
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
    public class TALDAVIOPumpkinRecipe : RecipeFamily
    {
        public TALDAVIOPumpkinRecipe()
        {
            Random rnd = new Random();
            // Next(50, 100) returns 50 to 99, because the upper bound is excluded. It is rolled
            // once, when this family is constructed, and fixed into the CraftingElement, so every
            // craft gives the same seed count until the family is built again.
            int pumpkinSeedMax = rnd.Next(50, 100);
            var recipe = new Recipe(
                "Pumpkin",
                Localizer.DoStr("Pumpkin"),
                new IngredientElement[]
                {
                    new IngredientElement(typeof(PumpkinSeedItem), 33, typeof(FarmerSkill), typeof(FarmingLavishResourcesTalent)),
                },

                   new CraftingElement[]
                {
                    new CraftingElement<PumpkinItem>(100),
                    new CraftingElement<PumpkinSeedItem>(pumpkinSeedMax),
                });

            this.Recipes = new List<Recipe> { recipe };
            this.ExperienceOnCraft = 1;
            this.LaborInCalories = CreateLaborInCaloriesValue(300, typeof(FarmerSkill));
            // The base time is 720 minutes, reduced through FarmerSkill and the two farming speed
            // talents.
            this.CraftMinutes = CreateCraftTimeValue(typeof(TALDAVIOPumpkinRecipe), 720, typeof(FarmerSkill), typeof(FarmingFocusedSpeedTalent), typeof(FarmingParallelSpeedTalent));
            this.Initialize(Localizer.DoStr("Pumpkin"), typeof(TALDAVIOPumpkinRecipe));
            CraftingComponent.AddRecipe(typeof(TALDAVIOGreenHousePumpkinObject), this);
        }
    }
}
