/*
 * Holds the elevator's tilt as a signed step count from level, positive clockwise and negative
 * anticlockwise, kept within -34..34 by the constructor. Every other value is derived from that
 * count. The angle from full anticlockwise adds FullTiltSteps. Radians divides by 256, so 34 steps
 * give 0.1328125. The hold time is read from TiltHoldFrames at the absolute step count, so a tilt
 * and its mirror share a hold. Stepping returns a new value, and stepping past either end fails
 * the range check. Equality, hashing and the state graph use only the step count.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Where Samus's rotation has left the elevator: no tilt at all, or one of
/// the room's thirty-four angles to either side of level.
/// </summary>
public readonly partial struct CeresShaftTilt : IStateGraphNode, IEquatable<CeresShaftTilt>
{
    /// <summary>
    /// Zero steps, the only tilt whose mirror is itself.
    /// </summary>
    public static CeresShaftTilt Level { get; } = new(0);

    /// <summary>
    /// FullTiltSteps must lie within the constructor's range, or building this property's value
    /// fails the range check.
    /// </summary>
    public static CeresShaftTilt FullClockwise { get; } = new(CeresShaftRotationDefinitions.FullTiltSteps);

    public static CeresShaftTilt FullAnticlockwise { get; } = new(-CeresShaftRotationDefinitions.FullTiltSteps);

    /// <summary>
    /// Stepping clockwise adds one, so positive values lean clockwise.
    /// </summary>
    private readonly int _stepsFromLevel;

    private CeresShaftTilt(int stepsFromLevel)
    {
        // Inclusive bounds allow 69 tilts, 34 on each side plus level.
        _stepsFromLevel = Ensure.BetweenInclusive(
            -34,
            34,
            stepsFromLevel);
    }

    /// <summary>
    /// Every derived value reads this count. For example, -3 steps gives Radians of -0.01171875 and
    /// reads hold index 3.
    /// </summary>
    internal int StepsFromLevel => _stepsFromLevel;

    /// <summary>
    /// The angle in steps from a full anticlockwise tilt: zero at full
    /// anticlockwise rotation, and 68 at full clockwise.
    /// </summary>
    public int StepsFromFullAnticlockwise => StepsFromLevel + CeresShaftRotationDefinitions.FullTiltSteps;

    /// <summary>
    /// The angle in radians, as the grid that places the steam speaks it.
    /// </summary>
    public double Radians => StepsFromLevel / 256d;

    /// <summary>
    /// How many spawn updates the rotation holds the tilt between one-step
    /// movements.
    /// </summary>
    public int HoldUpdates =>
        CeresShaftRotationDefinitions.TiltHoldFrames[Math.Abs(_stepsFromLevel)];

    /// <summary>
    /// One step clockwise, towards full clockwise rotation.
    /// </summary>
    public CeresShaftTilt OneStepClockwise => new(StepsFromLevel + 1);

    /// <summary>
    /// One step anticlockwise, towards full anticlockwise rotation.
    /// </summary>
    public CeresShaftTilt OneStepAnticlockwise => new(StepsFromLevel - 1);

    /// <summary>
    /// Prints only the raw count, as in "-3 steps from level".
    /// </summary>
    public override string ToString() => $"{_stepsFromLevel} steps from level";

    /// <summary>
    /// Evaluates both neighbouring tilts in order to print them, and each of those goes through
    /// ToString.
    /// </summary>
    private bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        builder.Append(nameof(StepsFromFullAnticlockwise));
        builder.Append(" = ");
        builder.Append(StepsFromFullAnticlockwise);
        builder.Append(", ");
        builder.Append(nameof(Radians));
        builder.Append(" = ");
        builder.Append(Radians);
        builder.Append(", ");
        builder.Append(nameof(HoldUpdates));
        builder.Append(" = ");
        builder.Append(HoldUpdates);
        builder.Append(", ");
        builder.Append(nameof(OneStepClockwise));
        builder.Append(" = ");
        builder.Append(OneStepClockwise);
        builder.Append(", ");
        builder.Append(nameof(OneStepAnticlockwise));
        builder.Append(" = ");
        builder.Append(OneStepAnticlockwise);
        return true;
    }

    public static bool operator ==(CeresShaftTilt left, CeresShaftTilt right) => left.Equals(right);
    public static bool operator !=(CeresShaftTilt left, CeresShaftTilt right) => !(left == right);
    /// <summary>
    /// The step count is its own hash, so distinct tilts never collide.
    /// </summary>
    public override int GetHashCode() => _stepsFromLevel;
    public override bool Equals(object? obj) => obj is CeresShaftTilt other && Equals(other);
    /// <summary>
    /// Two tilts are equal exactly when their step counts match.
    /// </summary>
    public bool Equals(CeresShaftTilt other) => _stepsFromLevel == other._stepsFromLevel;

    /// <summary>
    /// The schema string names one int field, StepsFromLevel, which is the whole stored form.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresShaftTilt))) return;
        __registry.Node<CeresShaftTilt>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresShaftTilt"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt(__writer);
        }, static (__reader) =>
        {
            return new CeresShaftTilt(__reader, default);
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt(__visitor);
        }, "SuperMetroid.Core.Areas.Ceres.CeresShaftTilt{StepsFromLevel:int;}");
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt(IStateGraphWriter __writer)
    {
        this.__StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt_0);
        // Writes the count as a scalar rather than as a child node.
        __writer.WriteScalar(this.StepsFromLevel);
    }

    /// <summary>
    /// Empty because the only field is a scalar and has no children.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt(IStateGraphVisitor __visitor)
    {
        this.__StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt(__visitor);
    }

    [SetsRequiredMembers]
    private CeresShaftTilt(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt_0);
        // Assigns the stored count straight to the field.
        this._stepsFromLevel = __reader.ReadScalar<int>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresShaftTilt_0 = new("SuperMetroid.Core.Areas.Ceres.CeresShaftTilt", "StepsFromLevel");
}
