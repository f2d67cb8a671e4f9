// A stand-in for the Eco server's core mod (Eco.Mods.TechTree): the skills, talents, items and table that QuariLor names, empty.
using Eco.Gameplay.Items;

namespace Eco.Mods.TechTree
{
    /// <summary>
    /// These skills, talents, items and the table are plain classes here that carry no attributes,
    /// whereas Eco's versions derive from its skill, talent and world-object classes.
    /// </summary>
    public class FarmerSkill { }
    public class FarmingSkill { }
    public class GlassworkingSkill { }
    public class CarpenterSkill { }
    public class BasicEngineeringSkill { }
    public class FertilizersSkill { }
    public class SmeltingSkill { }

    public class FarmingLavishResourcesTalent { }
    public class FarmingFocusedSpeedTalent { }
    public class FarmingParallelSpeedTalent { }
    public class GlassworkingLavishResourcesTalent { }
    public class CarpentryLavishResourcesTalent { }
    public class BasicEngineeringLavishResourcesTalent { }
    public class FertilizersLavishResourcesTalent { }
    public class FertilizersFocusedSpeedTalent { }
    public class FertilizersParallelSpeedTalent { }

    public class BeetSeedItem : Item { }
    public class BeetItem : Item { }
    public class BeetGreensItem : Item { }
    public class PumpkinSeedItem : Item { }
    public class PumpkinItem : Item { }
    public class RiceItem : Item { }
    public class TomatoSeedItem : Item { }
    public class TomatoItem : Item { }
    public class GlassItem : Item { }
    public class LumberItem : Item { }
    public class CompostItem : Item { }
    public class StorageChestItem : Item { }
    public class FiberFillerItem : Item { }
    public class FarmingUpgradeItem : Item { }
    public class FertilizersUpgradeItem : Item { }

    public class FarmersTableObject { }
}
