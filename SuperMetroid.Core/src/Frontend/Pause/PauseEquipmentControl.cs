/*
 * Abstract base for the controls of the pause equipment view. Each control carries a category and
 * a layout anchor string, both get-only and set once by a constructor, and ToString returns the
 * anchor. Derived types call the protected state helpers. The write helpers emit the category
 * before the anchor. The restore helper passes the current values to the reader's Fixed instead of
 * assigning them. The reading constructor assigns both values from the stream in the same order. A
 * visit reports only the anchor as a child.
 */
namespace SuperMetroid.Core.Frontend.Pause
{
  /// <summary>
  /// A control in the pause screen's equipment view, saved with its category and anchor.
  /// </summary>
  public abstract partial class PauseEquipmentControl : IStateGraphNode
  {
    /// <summary>
    /// Private protected, so only derived classes in this assembly can build a control. Nothing
    /// here checks the anchor for null.
    /// </summary>
    private protected PauseEquipmentControl(PauseEquipmentCategory category, string anchor)
    {
      // Both values are stored as given and cannot change afterwards.
      this.Category = category;
      this.Anchor = anchor;
    }
    /// <summary>Which of the two equipment groups this control belongs to.</summary>
    public PauseEquipmentCategory Category { get; }
    /// <summary>
    /// The control's layout anchor.
    /// </summary>
    public string Anchor { get; }
    /// <inheritdoc />
    public override string ToString() => this.Anchor;
    /// <summary>Writes this control's two own fields, the category before the anchor.</summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl(IStateGraphWriter __writer)
    {
      // With no base type, the write-in-order step is the own-field write.
      this.__StateWriteOwn_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl(__writer);
    }
    /// <summary>Spells this control's two fields.</summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl(IStateGraphWriter __writer)
    {
      // Two fields follow: the category as an enum, then the anchor as a string.
      __writer.Fields(2);
      __writer.Field(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_0);
      __writer.WriteEnum<global::SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory>(this.Category);
      __writer.Field(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_1);
      __writer.Write(this.Anchor);
    }
    /// <summary>Spells all of this control's fields.</summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl(IStateGraphWriter __writer)
    {
      // Same output as the own-field write, because there are no inherited fields to add.
      __writer.Fields(2);
      __writer.Field(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_0);
      __writer.WriteEnum<global::SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory>(this.Category);
      __writer.Field(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_1);
      __writer.Write(this.Anchor);
    }
    /// <summary>Discloses the anchor as a child.</summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl(IStateGraphVisitor __visitor)
    {
      // Only the anchor is reported. The category is an enum value with nothing beneath it.
      __visitor.Child(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_1, this.Anchor);
    }
    /// <summary>Discloses this control's fields.</summary>
    protected void __StateVisit_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl(IStateGraphVisitor __visitor)
    {
      // No base state to visit first.
      this.__StateVisitOwn_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl(__visitor);
    }
    /// <summary>Reads this control's two fields back against their current values, the category before the anchor.</summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl(IStateGraphReader __reader)
    {
      // Field order matches the writers, category then anchor.
      __reader.Fields(2);
      __reader.Field(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_0);
      // The properties are get-only, so restoring on an existing control hands the current values
      // to Fixed and never reassigns them.
      __reader.Fixed<global::SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory>(this.Category);
      __reader.Field(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_1);
      __reader.Fixed<string>(this.Anchor);
    }
    /// <summary>Restores this control's own two fields.</summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected PauseEquipmentControl(IStateGraphReader __reader, StateGraphRestore __restore)
    {
      // Announces the instance before its fields are read.
      __reader.Created(this);
      __reader.Fields(2);
      __reader.Field(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_0);
      // Get-only properties can be assigned here because this is a constructor.
      Category = __reader.ReadEnum<global::SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory>();
      __reader.Field(PauseEquipmentControl.__StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_1);
      // Reads the anchor as a string, just as the writer emitted it.
      Anchor = __reader.Read<string>();
    }
    /// <summary>Registers <see cref="PauseEquipmentControl"/> with the state graph.</summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
      // Registration is shared with derived types through the static method.
      PauseEquipmentControl.__StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
      // When Begin declines, the name and enum are left unregistered on this call.
      if (!__registry.Begin(typeof(PauseEquipmentControl)))
        return;
      // Registers only a name with no node callbacks, which fits an abstract type that cannot be
      // created directly.
      __registry.Name(typeof(PauseEquipmentControl), new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseEquipmentControl"));
      // The category enum is registered because both write helpers emit it with WriteEnum.
      __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory"), false);
    }
    /// <summary>
    /// Descriptor for the category, written first.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_0 = new StateGraphField("SuperMetroid.Core.Frontend.Pause.PauseEquipmentControl", "Category");
    /// <summary>
    /// Descriptor for the anchor, written second and also used as its child name when visited.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Pause_PauseEquipmentControl_1 = new StateGraphField("SuperMetroid.Core.Frontend.Pause.PauseEquipmentControl", "Anchor");
  }
}
