/*
 * Fixed neck geometry and bob thresholds. MotherBrainNeckKinematics adds LowerNeckRoot to the body
 * position to root the lower joints, and reads the two Bob constants to switch bobbing direction.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Spatial;

internal static partial class MotherBrainNeckJointDefinitions
{
    internal const int BobUpHighestBrainY = 60;
    /// <summary>
    /// With brainY 100, a samusY of 104 satisfies brainY + 4 &gt;= samusY and sends both segments
    /// to BobUp; a samusY of 105 keeps the upper segment bobbing down.
    /// </summary>
    internal const int BobDownSamusBelowBrain = 4;

    internal static readonly Offset16<RoomPixels> LowerNeckRoot = new(32, -50);

    internal static ImmutableArray<MotherBrainNeckJointDefinition> LowerJoints { get; } =
        ImmutableCollectionsMarshal.AsImmutableArray(
        [
            new MotherBrainNeckJointDefinition(2, MotherBrainNeckJointExposure.InsideBody),
            new MotherBrainNeckJointDefinition(10, MotherBrainNeckJointExposure.Exposed),
            new MotherBrainNeckJointDefinition(20, MotherBrainNeckJointExposure.Exposed),
        ]);

    internal static ImmutableArray<MotherBrainNeckJointDefinition> UpperJoints { get; } =
        ImmutableCollectionsMarshal.AsImmutableArray(
        [
            new MotherBrainNeckJointDefinition(10, MotherBrainNeckJointExposure.Exposed),
            new MotherBrainNeckJointDefinition(20, MotherBrainNeckJointExposure.UnderBrain),
        ]);

    internal static readonly Offset16<RoomPixels> BrainAboveAnchor = new(0, -21);

    /// <summary>
    /// The upper angle starts 8 steps past the lower one, exactly the UpperLeadOverLower lead, so
    /// it begins at its own raise ceiling.
    /// </summary>
    internal static readonly RotationAngle InitialLowerAngle = RotationAngle.FromSteps(72);
    internal static readonly RotationAngle InitialUpperAngle = RotationAngle.FromSteps(80);
}
