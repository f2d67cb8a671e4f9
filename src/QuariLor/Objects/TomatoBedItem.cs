/*
 * Defines the Tomato Bed inventory item; its WorldObjectItem generic argument makes placing it
 * create a TALDAVIOTomatoBedObject.
 */
using Eco.Core.Items;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Plants;
using Eco.Gameplay.Property;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Mods.TechTree;
using Eco.Shared.Localization;
using Eco.Shared.Math;
using Eco.Shared.Serialization;

namespace Eco.Mods.QuariLor
{
    [LocDisplayName("Tomato Bed")]
    [Serialized]
    public class TALDAVIOTomatoBedItem : WorldObjectItem<TALDAVIOTomatoBedObject>
    {
        public override LocString DisplayDescription { get => Localizer.DoStr("A piece of the Farmer Fence."); }
    }
}
