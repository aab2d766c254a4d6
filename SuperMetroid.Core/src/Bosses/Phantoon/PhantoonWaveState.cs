using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Mutable state for a Phantoon wave effect.
/// <br />
/// Keeps the wave amplitude, whether the amplitude is shrinking, and the
/// column phase step as separate values.
/// </summary>
public sealed partial class PhantoonWaveState : IStateGraphNode
{
    /// <summary>
    /// Whether the Phantoon wave effect has ended.
    /// </summary>
    public bool HasEnded { get; private set; }

    /// <summary>
    /// Resets the wave so that it has not ended.
    /// </summary>
    internal void SetUp()
    {
        // Only HasEnded is reset here. Amplitude, AmplitudeShrinking and PhaseStep keep whatever
        // values they last had.
        HasEnded = false;
    }

    /// <summary>
    /// Marks the Phantoon wave effect as finished.
    /// </summary>
    internal void End()
    {
        HasEnded = true;
    }

    /// <summary>
    /// The peak vertical displacement applied to every
    /// column of the Phantoon wave.
    /// </summary>
    public UnsignedSixteenSixteen Amplitude { get; internal set; }

    /// <summary>
    /// True while the wave amplitude is shrinking, false while it is growing.
    /// </summary>
    public bool AmplitudeShrinking { get; internal set; }

    /// <summary>
    /// The angular step added to the phase value for each
    /// successive column, giving the wave its horizontal
    /// oscillation.
    /// </summary>
    public RotationAngle PhaseStep { get; internal set; }

    /// <summary>
    /// There is no base type, so the restore order is just this type's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState(IStateGraphWriter __writer)
    {
        // The count of 4 and the field order (HasEnded, Amplitude, AmplitudeShrinking, PhaseStep)
        // must match the restoring constructor exactly. Adding a property means updating the
        // writer, the reader and the field keys together.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_0);
        __writer.WriteScalar(HasEnded);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_1);
        __writer.WriteValue(Amplitude);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_2);
        __writer.WriteScalar(AmplitudeShrinking);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_3);
        __writer.WriteValue(PhaseStep);
    }

    /// <summary>
    /// Left empty because every field is a scalar or a value, so there are no child nodes to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState(__visitor);
    }

    /// <summary>
    /// A new wave starts with every member at its default: not ended, zero amplitude, growing.
    /// </summary>
    public PhantoonWaveState()
    {
    }

    [SetsRequiredMembers]
    private PhantoonWaveState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is announced to the reader before any of its fields are read.
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_0);
        HasEnded = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_1);
        Amplitude = __reader.Read<UnsignedSixteenSixteen>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_2);
        AmplitudeShrinking = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_3);
        PhaseStep = __reader.Read<RotationAngle>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // If Begin reports the type as already begun, registration stops here, so calling this
        // repeatedly registers the node once.
        if (!__registry.Begin(typeof(PhantoonWaveState)))
        {
            return;
        }

        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveState", []),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState(__writer),
            __reader => new PhantoonWaveState(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState(__visitor),
            null);
    }

    /// <summary>
    /// These string keys are what saved state is keyed by. Renaming a property does not change its
    /// key, and changing a key string changes the saved name.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_0 = new("SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveState", "HasEnded");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_1 = new("SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveState", "Amplitude");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_2 = new("SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveState", "AmplitudeShrinking");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PhantoonWaveState_3 = new("SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveState", "PhaseStep");
}
