/*
 * Represents one beam flag in the pause equipment view. IsIn tests the flag against a beam mask
 * with AND, the beam overload of AddedTo sets it with OR, and the item overload returns the item
 * mask unchanged. ToggleEquipped flips the flag in Samus's equipped beams. The remaining members
 * save the record to the state graph and restore it from there: registration gives the registry a
 * writer, a reader-based constructor and a visitor, and it also registers the beam flag enum.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
namespace SuperMetroid.Core.Frontend.Pause
{
  /// <summary>
  /// A beam listed in the equipment view, which the player can toggle on and off.
  /// </summary>
  public sealed partial record BeamPauseUpgrade(SamusBeamFlags Beam) : PauseUpgrade, IStateGraphNode
  {
    /// <inheritdoc />
    public override bool IsIn(SamusBeamFlags beams, SamusEquipmentFlags items) => (beams & Beam) is not 0;

    /// <inheritdoc />
    public override SamusBeamFlags AddedTo(SamusBeamFlags beams) => beams | Beam;

    /// <inheritdoc />
    public override SamusEquipmentFlags AddedTo(SamusEquipmentFlags items) => items;

    /// <summary>
    /// XOR flips every bit of Beam in the equipped mask and leaves all other bits alone. For
    /// example, equipped 0b0101 with Beam 0b0100 becomes 0b0001, and toggling again gives back
    /// 0b0101.
    /// </summary>
    internal override void ToggleEquipped(SamusState samus) => Ensure.NotNull(samus).EquippedBeams ^= Beam;

    /// <summary>
    /// Writes in three steps: the constructor argument under "(Beam)", then the same value under
    /// the own "Beam" field, then the base record's fields. Keep this sequence in step with
    /// whatever reads it back.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade(IStateGraphWriter __writer)
    {
      // Announces that one field follows.
      __writer.Fields(1);
      __writer.Field(BeamPauseUpgrade.__StateArgumentField_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade_0);
      __writer.WriteEnum<global::SuperMetroid.Core.Progression.SamusBeamFlags>(this.Beam);
      this.__StateWriteOwn_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade(__writer);
      this.__StateWriteOwnAll_SuperMetroid_Core_Frontend_Pause_PauseUpgrade(__writer);
    }

    /// <summary>
    /// Writes Beam as this record's only own field, as an enum value.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade(IStateGraphWriter __writer)
    {
      __writer.Fields(1);
      __writer.Field(BeamPauseUpgrade.__StateField_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade_0);
      __writer.WriteEnum<global::SuperMetroid.Core.Progression.SamusBeamFlags>(this.Beam);
    }

    /// <summary>
    /// Has no children to report, because Beam is a plain enum value and not a graph node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Visits the base record's state before this record's own, which is empty.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade(IStateGraphVisitor __visitor)
    {
      this.__StateVisit_SuperMetroid_Core_Frontend_Pause_PauseUpgrade(__visitor);
      this.__StateVisitOwn_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
      BeamPauseUpgrade.__StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
      // When Begin returns false, nothing below runs for this type.
      if (!__registry.Begin(typeof(BeamPauseUpgrade)))
        return;
      // The final null fills the registry's last slot for this node.
      __registry.Node<BeamPauseUpgrade>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.BeamPauseUpgrade"),
        (IStateGraphWriter __writer, BeamPauseUpgrade __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade(__writer),
        (IStateGraphReader __reader) => new BeamPauseUpgrade(__reader, default(StateGraphRestore)),
        (BeamPauseUpgrade __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade(__visitor),
        null);
      // Registers the beam enum here because both writer steps emit Beam through WriteEnum.
      __registry.Enum<global::SuperMetroid.Core.Progression.SamusBeamFlags>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamFlags"), true);
    }

    /// <summary>
    /// Field descriptor for Beam as a stored field.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade_0 = new StateGraphField("SuperMetroid.Core.Frontend.Pause.BeamPauseUpgrade", "Beam");
    /// <summary>
    /// Field descriptor for Beam as the constructor argument. The parentheses keep its name
    /// distinct from the stored field.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Pause_BeamPauseUpgrade_0 = new StateGraphField("SuperMetroid.Core.Frontend.Pause.BeamPauseUpgrade", "(Beam)");
  }
}
