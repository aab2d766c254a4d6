/*
 * Per-update turn amounts in rotation steps or fractions of a step, the kind of value StepAngles
 * adds to or subtracts from a segment angle.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Spatial;

/// <summary>The neck's turning rates per update.</summary>
internal static partial class MotherBrainNeckTurnDefinitions
{
    /// <summary>
    /// A quarter step, so four updates turn one full step.
    /// </summary>
    internal static readonly RotationAngle Slow = RotationAngle.FromStepFraction(1, 4);
    internal static readonly RotationAngle Rising = RotationAngle.FromStepFraction(5, 16);
    internal static readonly RotationAngle Bobbing = RotationAngle.FromStepFraction(1, 2);
    internal static readonly RotationAngle Steady = RotationAngle.FromSteps(1);
    internal static readonly RotationAngle Quick = RotationAngle.FromSteps(2);
    internal static readonly RotationAngle Fast = RotationAngle.FromSteps(5);
    internal static readonly RotationAngle TakenAback = RotationAngle.FromSteps(7);
    internal static readonly RotationAngle HyperBeamRecoil = RotationAngle.FromSteps(9);
    /// <summary>
    /// The same half step as Bobbing, kept under its own name.
    /// </summary>
    internal static readonly RotationAngle DyingDrool = RotationAngle.FromStepFraction(1, 2);
}
