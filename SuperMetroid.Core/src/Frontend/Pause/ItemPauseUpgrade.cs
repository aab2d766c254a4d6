/*
 * Represents one equipment-item flag in the pause equipment view. IsIn tests the flag against an
 * item mask with AND, the item overload of AddedTo sets it with OR, and the beam overload returns
 * the beam mask untouched. ToggleEquipped flips the flag in Samus's equipped items. The remaining
 * members save and restore the record through the state graph, and registration adds the item flag
 * enum next to the node.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
namespace SuperMetroid.Core.Frontend.Pause
{
  /// <summary>
  /// An equipment item listed in the equipment view, which the player can toggle on and off.
  /// </summary>
  public sealed partial record ItemPauseUpgrade(SamusEquipmentFlags Item) : PauseUpgrade, IStateGraphNode
  {
    /// <inheritdoc />
    public override bool IsIn(SamusBeamFlags beams, SamusEquipmentFlags items) => (items & Item) is not 0;

    /// <inheritdoc />
    public override SamusBeamFlags AddedTo(SamusBeamFlags beams) => beams;

    /// <inheritdoc />
    public override SamusEquipmentFlags AddedTo(SamusEquipmentFlags items) => items | Item;

    /// <summary>
    /// XOR flips only Item's bits. For example, equipped items 0b0011 with Item 0b0010 become
    /// 0b0001, and a second toggle gives back 0b0011.
    /// </summary>
    internal override void ToggleEquipped(SamusState samus) => Ensure.NotNull(samus).EquippedItems ^= Item;

    /// <summary>
    /// The record is written as Item under "(Item)" as the constructor argument, then Item again
    /// under "Item", then the base record's fields. A matching reader has to take them in this same
    /// order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade(IStateGraphWriter __writer)
    {
      // Declares the single argument field that comes next.
      __writer.Fields(1);
      __writer.Field(ItemPauseUpgrade.__StateArgumentField_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade_0);
      __writer.WriteEnum<global::SuperMetroid.Core.Progression.SamusEquipmentFlags>(this.Item);
      this.__StateWriteOwn_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade(__writer);
      this.__StateWriteOwnAll_SuperMetroid_Core_Frontend_Pause_PauseUpgrade(__writer);
    }

    /// <summary>
    /// Item is the only own field, and it is written as an enum value.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade(IStateGraphWriter __writer)
    {
      __writer.Fields(1);
      __writer.Field(ItemPauseUpgrade.__StateField_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade_0);
      __writer.WriteEnum<global::SuperMetroid.Core.Progression.SamusEquipmentFlags>(this.Item);
    }

    /// <summary>
    /// Reports nothing, because Item is an enum value with no child nodes.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Base record first, then this record's own part, which is empty.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade(IStateGraphVisitor __visitor)
    {
      this.__StateVisit_SuperMetroid_Core_Frontend_Pause_PauseUpgrade(__visitor);
      this.__StateVisitOwn_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
      ItemPauseUpgrade.__StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
      // Stops as soon as Begin declines the type, so the node and enum below are not registered on
      // that call.
      if (!__registry.Begin(typeof(ItemPauseUpgrade)))
        return;
      // Supplies the name, the write-in-order step, construction from a reader, and the visit
      // step. The last slot is left null.
      __registry.Node<ItemPauseUpgrade>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.ItemPauseUpgrade"),
        (IStateGraphWriter __writer, ItemPauseUpgrade __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade(__writer),
        (IStateGraphReader __reader) => new ItemPauseUpgrade(__reader, default(StateGraphRestore)),
        (ItemPauseUpgrade __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade(__visitor),
        null);
      // Registered because Item is written with WriteEnum.
      __registry.Enum<global::SuperMetroid.Core.Progression.SamusEquipmentFlags>(new StateGraphName("SuperMetroid.Core.Progression.SamusEquipmentFlags"), true);
    }

    /// <summary>
    /// Descriptor for Item as a stored field.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade_0 = new StateGraphField("SuperMetroid.Core.Frontend.Pause.ItemPauseUpgrade", "Item");
    /// <summary>
    /// Descriptor for Item as the constructor argument. The parentheses tell it apart from the
    /// stored field.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Pause_ItemPauseUpgrade_0 = new StateGraphField("SuperMetroid.Core.Frontend.Pause.ItemPauseUpgrade", "(Item)");
  }
}
