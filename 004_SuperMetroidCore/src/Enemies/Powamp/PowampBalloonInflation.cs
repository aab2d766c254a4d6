namespace SuperMetroid.Core.Enemies.Powamp;

public enum PowampBalloonSequence
{
    OnlyBalloon,
    LiftingItsBody,
}

public enum PowampBalloonPose
{
    Inflated,
    Deflating,
    DeflatingOnLand,
}

/// <summary>
/// Record equality compares both fields. The default value is OnlyBalloon with Inflated.
/// </summary>
public readonly partial record struct PowampBalloonInflation(
    PowampBalloonSequence Sequence,
    PowampBalloonPose Pose) : IStateGraphNode;
