/*
 * Decides how many extra frames an earthquake sound's countdown gets at power-on from two facts:
 * whether a valid save was found and whether history was kept. Two shared instances exist: None
 * with zero extra frames and OneFrame with one. Both are registered as catalog members under those
 * names. Apart from these, only the restoring constructor builds an instance, from a stored frame
 * count, and the state graph writes that count as a scalar.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Compatibility;

/// <summary>The extra frames an earthquake sound waits at power-on.</summary>
public sealed partial class PowerOnEarthquakeSoundDelay:IStateGraphNode
{
  /// <summary>
  /// The deferral is dropped only when a valid save is found and history was not kept. Every other
  /// case gets one extra frame, for example no valid save, or a valid save with history kept.
  /// </summary>
  public static PowerOnEarthquakeSoundDelay FoundAtPowerOn(bool validSaveFound, bool historyKept) =>
    validSaveFound && !historyKept ? None : OneFrame;

  internal static PowerOnEarthquakeSoundDelay OneFrame { get; } = new(1);

  /// <summary>The frames added to the ordinary countdown.</summary>
  public int ExtraFrames { get; }

  private PowerOnEarthquakeSoundDelay(int extraFrames) => this.ExtraFrames = extraFrames;

  /// <summary>The ordinary countdown, without a deferral. <see cref="FoundAtPowerOn"/> returns it for a valid save whose history was not kept.</summary>
  public static PowerOnEarthquakeSoundDelay None { get; } = new(0);

  void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(PowerOnEarthquakeSoundDelay)))
      return;

    __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.PowerOnEarthquakeSoundDelay"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay(__writer), __reader => new PowerOnEarthquakeSoundDelay(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay(__visitor), null);
    // Only these two shared instances are named in the catalog; an instance holding any other
    // frame count is not one of its members.
    __registry.Catalog(typeof(PowerOnEarthquakeSoundDelay), new StateGraphName("SuperMetroid.Core.Compatibility.PowerOnEarthquakeSoundDelay"), new StateGraphCatalogMember("None", () => None), new StateGraphCatalogMember("OneFrame", () => OneFrame));
  }

  private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay(IStateGraphWriter __writer)
  {
    __StateWriteOwn_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay(IStateGraphWriter __writer)
  {
    __writer.Fields(1);
    __writer.Field(__StateField_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay_0);
    __writer.WriteScalar(this.ExtraFrames);
  }

  private void __StateVisitOwn_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay(__visitor);
  }

  [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
  private PowerOnEarthquakeSoundDelay(IStateGraphReader __reader, StateGraphRestore __restore)
  {
    __reader.Created(this);
    __reader.Fields(1);
    __reader.Field(__StateField_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay_0);
    this.ExtraFrames = __reader.ReadScalar<int>();

    return;
  }

  private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_PowerOnEarthquakeSoundDelay_0 = new StateGraphField("SuperMetroid.Core.Compatibility.PowerOnEarthquakeSoundDelay", "ExtraFrames");
  /// <summary>
  /// The field exists for its initialiser, which calls StateGraphCatalogInitializations.Mark for
  /// this type when the static fields are initialised.
  /// </summary>
  private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PowerOnEarthquakeSoundDelay));
}
