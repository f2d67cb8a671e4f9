/*
 * Checks the fertilizer item's tag registration, its attributes and nutrients, and the recipe
 * families the mod adds. For each family the tests check where it is offered (through
 * Run.OfferedAt, which reads CraftingComponent.Tables), its ingredients, products, skill, labour
 * and craft time. A final test samples fresh families many times to bound their random yields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eco.Gameplay.Items;
using Eco.Gameplay.Players;
using Eco.Gameplay.Skills;
using Eco.Mods.QuariLor;
using Eco.Mods.TechTree;
using QuariLor.Example;
using Xunit;

namespace QuariLor.Tests
{
    public class ItemTests
    {
        /// <summary>
        /// This turns ingredients into (type, quantity) pairs. Arrays compare element by element in
        /// order, so a recipe that lists the same ingredients in another order fails.
        /// </summary>
        private static (Type, float)[] Amounts(IEnumerable<IngredientElement> ingredients) => ingredients.Select(i => (i.Item, i.Quantity)).ToArray();

        [Fact]
        public void TheServerRegistersTheTagGreenhouseFertilizer()
        {
            // The shared registry is cleared first, so a tag found afterwards must come from this
            // InitializeMods call and not from an earlier one such as the call in Run's static
            // constructor.
            TagDefinition.Registered.Clear();
            Server.InitializeMods();

            var tag = TagDefinition.Registered["Greenhouse Fertilizer"];
            // The expected tag is shown in filters, is neither auto-highlighted nor listed in the
            // Ecopedia, and has a plural name equal to the tag.
            Assert.Equal((true, false, false, "Greenhouse Fertilizer"), (tag.ShowInFilter, tag.AutoHighlight, tag.ShowInEcopedia, (string)tag.PluralName));
        }

        [Fact]
        public void TheGreenhouseFertilizerIsAFuelWithItsTagsWeightStackAndNutrients()
        {
            // The lookup uses a lower-case name, so the test expects the item to be found whatever
            // the letter case.
            var item = Item.GetItemByString(User.Join("Looker"), "greenhouse fertilizer");
            var type = item.GetType();

            Assert.Equal(36000f, type.GetCustomAttribute<FuelAttribute>().Fuel);
            // Order() sorts the tags, so declaration order does not matter, but exactly these
            // three must be present.
            Assert.Equal(new[] { "Currency", "Fuel", "Greenhouse Fertilizer" }, type.GetCustomAttributes<TagAttribute>().Select(t => t.Tag).Order());
            Assert.NotNull(type.GetCustomAttribute<CurrencyAttribute>());
            Assert.Equal((500, 20), (type.GetCustomAttribute<WeightAttribute>().Weight, type.GetCustomAttribute<MaxStackSizeAttribute>().MaxStackSize));
            // nutrients is a static field of the closed generic type. It is compared in order:
            // nitrogen 2, phosphorus 1, potassium 3.7.
            Assert.Equal(new[] { new NutrientElement("Nitrogen", 2), new NutrientElement("Phosphorus", 1), new NutrientElement("Potassium", 3.7f) },
                FertilizerItem<TALDAVIOGreenHouseFertilizerItem>.nutrients);
            Assert.Equal("Greenhouse Fertilizer will only be used in the Greenhouse's to grow plant's!", (string)item.DisplayDescription);
        }

        [Fact]
        public void TheFarmersTableCraftsGreenhouseFertilizerFromCompostAndFiberFiller()
        {
            // First() throws if the farmers table offers no fertilizer family.
            var family = Run.OfferedAt(typeof(FarmersTableObject)).OfType<TALDAVIOGreenHouseFertilizerRecipe>().First();
            var recipe = Assert.Single(family.Recipes);
            var skill = family.GetType().GetCustomAttribute<RequiresSkillAttribute>();

            Assert.Equal(new[] { (typeof(CompostItem), 1f), (typeof(FiberFillerItem), 1f) }, Amounts(recipe.Ingredients));
            Assert.Equal((typeof(TALDAVIOGreenHouseFertilizerItem), 1f), Assert.Single(recipe.Items.Select(i => (i.Item, i.Quantity))));
            // The fertilizer needs Fertilizers skill level 5, costs 25 calories of labour and
            // takes 0.3 minutes.
            Assert.Equal((typeof(FertilizersSkill), 5, 25f, 0.3f), (skill.Skill, skill.Level, family.LaborInCalories, family.CraftMinutes));
        }

        [Fact]
        public void TheFarmersTableCraftsTheFourGreenhouses()
        {
            // Each family maps to the greenhouse item it produces. All four must be offered at the
            // farmers table with identical costs.
            var greenhouses = new Dictionary<Type, Type>
            {
                [typeof(TALDAVIOGreenHouseBeetRecipe)] = typeof(TALDAVIOGreenHouseBeetItem),
                [typeof(TALDAVIOGreenHousePumpkinRecipe)] = typeof(TALDAVIOGreenHousePumpkinItem),
                [typeof(TALDAVIOGreenHouseRiceRecipe)] = typeof(TALDAVIOGreenHouseRiceItem),
                [typeof(TALDAVIOGreenHouseTomatoRecipe)] = typeof(TALDAVIOGreenHouseTomatoItem),
            };
            foreach (var (familyType, greenhouse) in greenhouses)
            {
                var family = Run.OfferedAt(typeof(FarmersTableObject)).First(f => f.GetType() == familyType);
                var recipe = Assert.Single(family.Recipes);
                var skill = familyType.GetCustomAttribute<RequiresSkillAttribute>();

                // Each greenhouse takes 40 glass, 8 lumber, 5 compost and 5 storage chests, in
                // that order.
                Assert.Equal(new[] { (typeof(GlassItem), 40f), (typeof(LumberItem), 8f), (typeof(CompostItem), 5f), (typeof(StorageChestItem), 5f) }, Amounts(recipe.Ingredients));
                Assert.Equal((greenhouse, 1f), Assert.Single(recipe.Items.Select(i => (i.Item, i.Quantity))));
                Assert.Equal((typeof(FarmerSkill), 4, 50f, 500f, 8f), (skill.Skill, skill.Level, family.ExperienceOnCraft, family.LaborInCalories, family.CraftMinutes));
            }
        }

        [Fact]
        public void EachGreenhouseGrowsItsCropFrom33Seeds()
        {
            // Crop families are looked up under their greenhouse object type, not the farmers
            // table. Products are listed in order, so index 0 is the main crop. Rice uses RiceItem
            // as both seed and product.
            var crops = new (Type Family, Type Greenhouse, Type Seed, Type[] Products)[]
            {
                (typeof(TALDAVIOBeetRecipe), typeof(TALDAVIOGreenHouseBeetObject), typeof(BeetSeedItem), new[] { typeof(BeetItem), typeof(BeetGreensItem), typeof(BeetSeedItem) }),
                (typeof(TALDAVIOPumpkinRecipe), typeof(TALDAVIOGreenHousePumpkinObject), typeof(PumpkinSeedItem), new[] { typeof(PumpkinItem), typeof(PumpkinSeedItem) }),
                (typeof(TALDAVIOTomatoRecipe), typeof(TALDAVIOGreenHouseTomatoObject), typeof(TomatoSeedItem), new[] { typeof(TomatoItem), typeof(TomatoSeedItem) }),
                (typeof(TALDAVIORiceRecipe), typeof(TALDAVIOGreenHouseRiceObject), typeof(RiceItem), new[] { typeof(RiceItem) }),
            };
            foreach (var crop in crops)
            {
                var family = Run.OfferedAt(crop.Greenhouse).First(f => f.GetType() == crop.Family);
                var recipe = Assert.Single(family.Recipes);

                Assert.Equal((crop.Seed, 33f), Assert.Single(Amounts(recipe.Ingredients)));
                Assert.Equal(crop.Products, recipe.Items.Select(i => i.Item));
                // Every crop takes 720 minutes (12 hours) and 300 calories of labour.
                Assert.Equal((720f, 300f), (family.CraftMinutes, family.LaborInCalories));
                // Rice's only product has a random amount, bounded in the next test, so the fixed
                // 100 is checked only for the other crops.
                if (crop.Family != typeof(TALDAVIORiceRecipe))
                    Assert.Equal(100f, recipe.Items[0].Quantity);
            }
        }

        [Fact]
        public void RandomYieldsStayInTheirRanges()
        {
            // Product is an index into Items: beet 1 is greens and 2 is seed, pumpkin 1 and tomato
            // 1 are seeds, rice 0 is rice. Least and Most are inclusive bounds that must both be
            // reached.
            var yields = new (Type Family, int Product, float Least, float Most)[]
            {
                (typeof(TALDAVIOBeetRecipe), 1, 10, 29),
                (typeof(TALDAVIOBeetRecipe), 2, 50, 99),
                (typeof(TALDAVIOPumpkinRecipe), 1, 50, 99),
                (typeof(TALDAVIOTomatoRecipe), 1, 50, 99),
                (typeof(TALDAVIORiceRecipe), 0, 130, 164),
            };
            foreach (var (family, product, least, most) in yields)
            {
                // A new family is made for each of the 1000 samples, so the test expects the
                // amount to vary between instances.
                var amounts = Enumerable.Range(0, 1000)
                    .Select(_ => ((RecipeFamily)Activator.CreateInstance(family)).Recipes[0].Items[product].Quantity).ToList();
                // The minimum and maximum must equal the bounds exactly, so both ends have to
                // occur. If draws were uniform over whole numbers, the widest range (rice, 35
                // values) would miss a given end with chance (34/35)^1000, about 3e-13.
                Assert.Equal((least, most), (amounts.Min(), amounts.Max()));
            }
        }
    }
}
