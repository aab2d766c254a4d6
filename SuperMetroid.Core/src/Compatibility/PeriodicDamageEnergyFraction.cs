using System.Globalization;
using SuperMetroid.Core;


namespace SuperMetroid.Core.Compatibility;

/// <summary>The energy fraction already lost to periodic damage on a frame, so the next damaging frame resumes that sum rather than restarting it.</summary>
public readonly partial record struct PeriodicDamageEnergyFraction:IStateGraphNode
{
  /// <summary>
  /// The carried part of an energy unit; every value of this type is built around one of these.
  /// </summary>
  private readonly FractionalEnergyDrain _held;

  /// <summary>
  /// Private, so new values come only from None, After or restoring state.
  /// </summary>
  private PeriodicDamageEnergyFraction(FractionalEnergyDrain held) => this._held = held;

  /// <summary>How much of an energy unit the periodic-damage presence holds when nothing has been lost.</summary>
  internal int Parts => this._held.HeldOver;

  /// <summary>An energy fraction that has lost nothing. A fresh presence, after a death resets the state, starts here.</summary>
  public static PeriodicDamageEnergyFraction None => new();

  /// <summary>Whether this frame's damage would carry further than the next whole point.</summary>
  public bool Borrows(EnergyAmount damage) => this._held.TakesEnergy(damage.FractionParts);

  /// <summary>The fraction still held once that damage has been totted up.</summary>
  public PeriodicDamageEnergyFraction After(EnergyAmount damage) => new(this._held.After(damage.FractionParts));

  /// <summary>
  /// Invariant culture keeps the printed count the same on every machine.
  /// </summary>
  public override string ToString() => this.Parts.ToString(CultureInfo.InvariantCulture);

  void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // A type already begun in this registry is not described twice.
    if (!__registry.Begin(typeof(PeriodicDamageEnergyFraction)))
      return;

    // The shape string names the one field and its nested int, so it must change together with the
    // field written and read below.
    __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction(__writer), __reader => new PeriodicDamageEnergyFraction(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction(__visitor), "SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction{_held:SuperMetroid.Core.Compatibility.FractionalEnergyDrain{HeldOver:int;};}");
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction(IStateGraphWriter __writer)
  {
    __StateWriteOwn_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction(IStateGraphWriter __writer)
  {
    // Writing and restoring must agree on one field, the same field token and the same value type.
    __writer.Fields(1);
    __writer.Field(__StateField_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction_0);
    __writer.WriteValue(this._held);
  }

  /// <summary>
  /// Nothing to visit, since the only field is written as a value rather than a child.
  /// </summary>
  private void __StateVisitOwn_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction(__visitor);
  }

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private PeriodicDamageEnergyFraction(IStateGraphReader __reader, StateGraphRestore __restore)
  {
    __reader.Fields(1);
    __reader.Field(__StateField_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction_0);
    this._held = __reader.Read<FractionalEnergyDrain>();

    return;
  }

  private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_PeriodicDamageEnergyFraction_0 = new StateGraphField("SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction", "_held");
}
