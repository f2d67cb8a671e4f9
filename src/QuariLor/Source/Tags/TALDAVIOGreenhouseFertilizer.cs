using Eco.Core.Plugins.Interfaces;
using Eco.Gameplay.Items;
using Eco.Shared.Localization;

namespace Eco.Mods.QuariLor
{
    public class TALDAVIOTagDefinitions : IModInit
    {
        private static readonly TagDefinition[] Definitions =
        {
        // Make sure you use Localizer.DoStr on all names here so they are properly picked up by the localization system
        new TagDefinition("Greenhouse Fertilizer") { ShowInFilter = true, AutoHighlight = false, ShowInEcopedia = false, PluralName = Localizer.DoStr("Greenhouse Fertilizer"),}
        };

        public static void Initialize()
        {
            foreach (var definition in Definitions)
                TagDefinition.Register(definition);
        }
    }
}
