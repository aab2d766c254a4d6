namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// Record equality compares both fields. The default value is OnlyBalloon with Inflated.
/// </summary>
public readonly partial record struct PowampBalloonInflation(
    PowampBalloonSequence Sequence,
    PowampBalloonPose Pose) : IStateGraphNode;
