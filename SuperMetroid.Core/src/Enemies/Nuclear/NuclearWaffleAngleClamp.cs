namespace SuperMetroid.Core.Enemies.Nuclear;

/// <summary>
/// The angle the waffle points, and whether its sweep has finished.
/// </summary>
[StateGraph]
internal readonly partial record struct NuclearWaffleAngleClamp(
    NuclearWaffleSweepAngle Angle,
    bool Finished) : IStateGraphNode;
