/*
 * Holds one save slot's contents as an immutable record and restores them into live game state.
 * ApplyTo copies the inventory and the selected HUD item into a SamusState. The two-argument
 * overload also pushes progress and the startup route into SharedGameState. The rest ties the
 * record into a state graph: Describe registers the type, the node writer emits the seven
 * constructor arguments followed by all eleven members, and the visitor walks the three members
 * written as nested objects.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Saves;

public sealed partial record SuperMetroidSaveSlot(
    SaveSlot Slot,
    SamusInventory Inventory,
    HudItem HudItem,
    GameClockReading GameTime,
    PersistentProgress Progression,
    SaveStartupRoute StartupRoute,
    LoadStation Checkpoint)
    : IStateGraphNode
{
    /// <summary>
    /// These required init-only members sit outside the primary constructor, so every object
    /// initializer must set all four. They are written only among the own fields, never among the
    /// constructor arguments.
    /// </summary>
    public required ControllerBindings ControllerBindings { get; init; }
    public required bool MoonwalkEnabled { get; init; }
    public required bool IconCancelEnabled { get; init; }
    public required TextLanguage Language { get; init; }

    /// <summary>
    /// Copies the slot's inventory and HUD selection onto Samus. Fields of samus that the slot does
    /// not hold are left as they were.
    /// </summary>
    public void ApplyTo(SamusState samus)
    {
        Ensure.NotNull(samus);
        samus.Inventory = Inventory;
        // Seeds the health baseline with the loaded health, so the next hurt comparison starts
        // from the restored value rather than whatever Samus held before.
        samus.PreviousHealthForHurtCheck = Inventory.Health;
        samus.SelectedHudItem = HudItem;
    }

    /// <summary>
    /// Restores Samus first, then the shared progress and startup route.
    /// </summary>
    public void ApplyTo(SamusState samus, SharedGameState system)
    {
        // Samus is updated before system is checked, so a null system throws after the Samus
        // fields have already been overwritten.
        ApplyTo(samus);
        Ensure.NotNull(system);
        // Progress is copied into the existing object rather than reassigned, so code holding
        // system.Progress keeps seeing the same instance with the loaded contents.
        system.Progress.CopyFrom(Progression);
        system.LoadSavedStartupRoute(StartupRoute);
    }

    /// <summary>
    /// Delegates to the static registration, which uses no instance data.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    /// <summary>
    /// Reports only Progression, Checkpoint and ControllerBindings as children, the three members
    /// written with Write as nested objects. Enum, scalar and WriteValue members are not visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Saves_SuperMetroidSaveSlot(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_4, Progression);
        __visitor.Child(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_6, Checkpoint);
        __visitor.Child(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_7, ControllerBindings);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Saves_SuperMetroidSaveSlot(IStateGraphWriter __writer)
    {
        // The count matches the eleven Field and write pairs below, so adding or removing a member
        // means changing both.
        __writer.Fields(11);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_0);
        __writer.WriteEnum(Slot);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_1);
        __writer.WriteValue(Inventory);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_2);
        __writer.WriteEnum(HudItem);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_3);
        __writer.WriteValue(GameTime);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_4);
        __writer.Write(Progression);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_5);
        __writer.WriteEnum(StartupRoute);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_6);
        __writer.Write(Checkpoint);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_7);
        __writer.Write(ControllerBindings);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_8);
        __writer.WriteScalar(MoonwalkEnabled);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_9);
        __writer.WriteScalar(IconCancelEnabled);
        __writer.Field(__StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_10);
        __writer.WriteEnum(Language);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Saves_SuperMetroidSaveSlot(IStateGraphWriter __writer)
    {
        // Emits the seven primary constructor arguments under parenthesized names ahead of the
        // member list. Because the own fields follow, Slot through Checkpoint appear twice in the
        // output, once as arguments and once as members.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_0);
        __writer.WriteEnum(Slot);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_1);
        __writer.WriteValue(Inventory);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_2);
        __writer.WriteEnum(HudItem);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_3);
        __writer.WriteValue(GameTime);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_4);
        __writer.Write(Progression);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_5);
        __writer.WriteEnum(StartupRoute);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_6);
        __writer.Write(Checkpoint);
        // Appends all eleven own fields after the seven arguments.
        __StateWriteOwn_SuperMetroid_Core_Saves_SuperMetroidSaveSlot(__writer);
    }

    /// <summary>
    /// The visit entry point simply forwards to the own-field visitor, since the record has no base
    /// type to visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Saves_SuperMetroidSaveSlot(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Saves_SuperMetroidSaveSlot(__visitor);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, registration stops here, and this call registers neither the
        // node nor the enum names.
        if (!__registry.Begin(typeof(SuperMetroidSaveSlot)))
        {
            return;
        }

        // Binds the node name to three delegates. The writer uses the restore-order layout, the
        // reader builds the record through a constructor taking the reader and a default second
        // argument, and the visitor walks the children.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Saves.SuperMetroidSaveSlot"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Saves_SuperMetroidSaveSlot(__writer), static __reader => new SuperMetroidSaveSlot(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Saves_SuperMetroidSaveSlot(__visitor));
        // Registers, under its full type name, each enum that the writer emits with WriteEnum.
        __registry.Enum<SaveSlot>(new StateGraphName("SuperMetroid.Core.Saves.SaveSlot"));
        __registry.Enum<HudItem>(new StateGraphName("SuperMetroid.Core.Samus.HudItem"));
        __registry.Enum<SaveStartupRoute>(new StateGraphName("SuperMetroid.Core.Progression.SaveStartupRoute"));
        __registry.Enum<TextLanguage>(new StateGraphName("SuperMetroid.Core.Progression.TextLanguage"));
    }

    /// <summary>
    /// Member field descriptors are indexed 0 to 10 in write order. The visitor reuses indices 4, 6
    /// and 7.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_0 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "Slot");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_1 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "Inventory");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_2 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "HudItem");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_3 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "GameTime");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_4 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "Progression");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_5 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "StartupRoute");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_6 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "Checkpoint");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_7 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "ControllerBindings");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_8 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "MoonwalkEnabled");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_9 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "IconCancelEnabled");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_10 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "Language");
    /// <summary>
    /// Argument descriptors share the type name but use a parenthesized field name, keeping each
    /// one distinct from the member field of the same name.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_0 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "(Slot)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_1 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "(Inventory)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_2 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "(HudItem)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_3 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "(GameTime)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_4 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "(Progression)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_5 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "(StartupRoute)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Saves_SuperMetroidSaveSlot_6 = new StateGraphField("SuperMetroid.Core.Saves.SuperMetroidSaveSlot", "(Checkpoint)");
}
