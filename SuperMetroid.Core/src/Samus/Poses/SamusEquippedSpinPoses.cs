namespace SuperMetroid.Core.Samus.Poses;

/// <summary>The pose of Samus's spin for each of the three ways she can spin: the generic one, the equipped
/// Screw Attack's, or the equipped Space Jump's.</summary>
/// <param name="Generic">The generic spin's pose.</param>
/// <param name="ScrewAttack">The equipped Screw Attack's spin.</param>
/// <param name="SpaceJump">The equipped Space Jump's spin.</param>
internal readonly partial record struct SamusEquippedSpinPoses(
    SamusPoseId Generic,
    SamusPoseId ScrewAttack,
    SamusPoseId SpaceJump) : IStateGraphNode;
