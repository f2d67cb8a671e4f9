/*
 * Defines a farmer recipe that turns 33 beet seeds into 100 beets plus a random number of beet
 * greens and seeds. It registers the recipe at the beet greenhouse object, so it is crafted there
 * rather than at a standard table.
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
    [RequiresSkill(typeof(FarmerSkill), 1)]
    public class TALDAVIOBeetRecipe : RecipeFamily
    {
        public TALDAVIOBeetRecipe()
        {
            // The Random is local and both draws happen once, when the family is constructed.
            // Every craft of this instance then yields the same amounts.
            Random rnd = new Random();
            // Upper bounds are exclusive, so seeds fall in 50–99 and greens in 10–29. For example,
            // draws of 75 and 20 turn 33 seeds into 100 beets, 20 greens and 75 seeds, a net gain
            // of 42 seeds.
            int beetSeedMax = rnd.Next(50, 100);
            int beetGreenMax = rnd.Next(10, 30);
            var recipe = new Recipe(
                "Beet",
                Localizer.DoStr("Beet"),
                new IngredientElement[]
                {
                    new IngredientElement(typeof(BeetSeedItem), 33, typeof(FarmerSkill), typeof(FarmingLavishResourcesTalent)),
                },

                   new CraftingElement[]
                {
                    new CraftingElement<BeetItem>(100),
                    new CraftingElement<BeetGreensItem>(beetGreenMax),
                    new CraftingElement<BeetSeedItem>(beetSeedMax),
                });

            this.Recipes = new List<Recipe> { recipe };
            this.ExperienceOnCraft = 1;
            this.LaborInCalories = CreateLaborInCaloriesValue(300, typeof(FarmerSkill));
            // 720 is the base minutes before skill and the two farming speed talents adjust it.
            this.CraftMinutes = CreateCraftTimeValue(typeof(TALDAVIOBeetRecipe), 720, typeof(FarmerSkill), typeof(FarmingFocusedSpeedTalent), typeof(FarmingParallelSpeedTalent));
            this.Initialize(Localizer.DoStr("Beet"), typeof(TALDAVIOBeetRecipe));
            CraftingComponent.AddRecipe(typeof(TALDAVIOGreenHouseBeetObject), this);
        }
    }
}
