/*
 * Defines a tomato recipe that turns 33 tomato seeds into 100 tomatoes plus a random number of
 * seeds, and attaches it to the TALDAVIOGreenHouseTomatoObject. The constructor builds the recipe
 * list, sets experience, labor and craft time, calls Initialize, and then registers the family
 * with the crafting component.
 */
using System;
using System.Collections.Generic;
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using Eco.Shared.Localization;

namespace Eco.Mods.QuariLor
{
    [RequiresSkill(typeof(FarmerSkill), 3)]
    public class TALDAVIOTomatoRecipe : RecipeFamily
    {
        public TALDAVIOTomatoRecipe()
        {
            Random rnd = new Random();
            // Random.Next excludes its upper bound, so the seed return is 50 to 99. It is drawn
            // once per instance, so every craft with this instance returns the same count; for
            // example, 33 seeds in and 72 back.
            int tomatoSeedMax = rnd.Next(50, 100);

            // -  To create the tomato you need: 33 tomato seeds for a 100 tomatoes
            this.Recipes = new List<Recipe>
            {
                new Recipe(
                    "Tomato",
                    Localizer.DoStr("Tomato"),
                    new IngredientElement[]
                    {
                        new IngredientElement(typeof(TomatoSeedItem), 33, typeof(FarmerSkill), typeof(FarmingLavishResourcesTalent)),
                    },                    
                    new CraftingElement[]
                    {
                        //Crafting Element - Items you get back and the amount of them
                        new CraftingElement<TomatoItem>(100),
                        new CraftingElement<TomatoSeedItem>(tomatoSeedMax),
                    })
            };

            this.ExperienceOnCraft = 1;
            this.LaborInCalories = CreateLaborInCaloriesValue(300, typeof(SmeltingSkill));
            this.CraftMinutes = CreateCraftTimeValue(typeof(TALDAVIOTomatoRecipe), 720, typeof(FarmerSkill), typeof(FarmingFocusedSpeedTalent), typeof(FarmingParallelSpeedTalent));
            this.Initialize(Localizer.DoStr("Tomato"), typeof(TALDAVIOTomatoRecipe));
            
            CraftingComponent.AddRecipe(typeof(TALDAVIOGreenHouseTomatoObject), this);
        }
    }
}
