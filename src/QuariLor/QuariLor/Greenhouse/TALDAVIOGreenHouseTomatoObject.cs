/*
 * Defines the tomato greenhouse workstation and its placing item. Like the other greenhouses, it
 * has two "Greenhouse Fertilizer" fuel slots and a consumption rate of 10, and it adds a door.
 * When the object is created, it clears an 8 by 5 by 6 area at its own position and rotation. A
 * right-click carrying an "Open" parameter flips the serialized OpenDoor flag. Each Tick then sets
 * the "Open" animation state, which is on only while the object is operating and the flag is set.
 */
using System;
using Eco.Gameplay.Items;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Pipes.LiquidComponents;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Components;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.GameActions;
using Eco.Gameplay.Players;
using Eco.Gameplay.Systems.Chat;
using Eco.Gameplay.Pipes;
using Eco.Gameplay.Systems.Messaging.Notifications;
using Eco.Gameplay.Pipes.Gases;
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Systems.Tooltip;
using Eco.World.Blocks;
using Eco.Core.Serialization;
using Eco.Shared.Serialization;
using Eco.Shared.Localization;
using Eco.Shared.View;
using Eco.Simulation.Types;
using Eco.Shared.Math;
using Eco.Shared.Utils;
using Eco.Shared.Input;
using Eco.Mods.TechTree;
using Eco.Shared.Items;
using Eco.Core.Items;

namespace Eco.Mods.QuariLor
{
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(OnOffComponent))]
    [RequireComponent(typeof(LinkComponent))]
    [RequireComponent(typeof(CraftingComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    [RequireComponent(typeof(PluginModulesComponent))]
    [RequireComponent(typeof(FuelSupplyComponent))]
    [RequireComponent(typeof(FuelConsumptionComponent))]

    public class TALDAVIOGreenHouseTomatoObject : WorldObject, IRepresentsItem
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Tomato Greenhouse"); } }
        public override TableTextureMode TableTexture => TableTextureMode.Basic;

        public virtual Type RepresentedItemType { get { return typeof(TALDAVIOGreenHouseTomatoItem); } }

        /// <summary>
        /// Size of the area cleared on creation. The object's position and rotation orient it in
        /// the world.
        /// </summary>
        public static readonly Vector3i DefaultDim = new Vector3i(8, 5, 6);

        /// <summary>
        /// Serialized so the door choice is kept. It starts true, so a new greenhouse shows its
        /// door open as soon as it operates.
        /// </summary>
        [Serialized] public bool OpenDoor = true;

        /// <summary>
        /// Static list shared by all tomato greenhouses. It restricts the fuel slots to these tags.
        /// </summary>
        private static string[] fuelTagList = new string[] { "Greenhouse Fertilizer" };

        protected override void OnCreate()
        {
            base.OnCreate();
            // Runs after base.OnCreate and passes the creator, position, DefaultDim and rotation
            // to ClearPlacementArea.
            StockpileComponent.ClearPlacementArea(this.Creator, this.Position3i, DefaultDim, this.Rotation, 0);            
        }

        protected override void Initialize()
        {
            // Two fuel slots, restricted to fuelTagList.
            this.GetComponent<FuelSupplyComponent>().Initialize(2, fuelTagList);
            // A fuel consumption rate of 10 is set for those slots.
            this.GetComponent<FuelConsumptionComponent>().Initialize(10);           
        }
      

    public override InteractResult OnActRight(InteractionContext context)
        {
            // Parameters can be null, so it is checked before ContainsKey. Any interaction without
            // the "Open" key is answered with NoOp and leaves the flag alone.
            if ((context.Parameters != null && context.Parameters.ContainsKey("Open")))
            {
                // Only the flag changes here. The visible door follows on the next Tick.
                OpenDoor = !OpenDoor;
                return InteractResult.Success;
            }
            else
                return InteractResult.NoOp;
        }

        public override void Tick()
        {
            base.Tick();
            // For example, with OpenDoor true and Operating false, the state is closed. With both
            // true, it is open. Toggling while idle changes nothing visible until the object
            // operates again.
            this.SetAnimatedState("Open", Operating && this.OpenDoor);
        }

        public override void Destroy()
        {
            base.Destroy();

        }
      

    } //class TALDAVIOGreenHouseTomatoObject

    [Serialized]
    [LocDisplayName("Tomato Greenhouse")]
    [Ecopedia("Work Stations", "Craft Tables", createAsSubPage: true, InPageTooltip.Required)]
    [AllowPluginModules(Tags = new[] { "BasicUpgrade" }, ItemTypes = new[] { typeof(FarmingUpgradeItem), typeof(FertilizersUpgradeItem) })]
    public class TALDAVIOGreenHouseTomatoItem : WorldObjectItem<TALDAVIOGreenHouseTomatoObject>, IPersistentData
    {
        static TALDAVIOGreenHouseTomatoItem()
        {

        }

        public override LocString DisplayDescription { get { return Localizer.DoStr("A Greenhouse to grow Tomatos."); } }

        // Serialized with the item and shown in its tooltip through TooltipChildren. The object
        // type can hold any serializable value.
        [Serialized, TooltipChildren] public object PersistentData { get; set; }
    }
}
