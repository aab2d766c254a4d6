namespace SuperMetroid.Core.Enemies.Sbug;

using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Converts Sbug authoring angles into neutral movement facts.
/// </summary>
[StateGraph(StateGraphMembers.Methods)]
internal static partial class SbugMovement
{
    /// <summary>
    /// Chooses Sbug's eight-way sprite direction from a continuous authored heading.
    /// </summary>
    /// <param name="heading">Current normalized authored heading.</param>
    /// <returns>Facing whose arc contains <paramref name="heading"/>.</returns>
    internal static CompassDirection FacingOf(RotationAngle heading) => SbugMovementDefinitions.Facings.At(heading);

    /// <summary>
    /// Selects Sbug's scene-owned activation action for <paramref name="behavior"/>.
    /// </summary>
    /// <param name="behavior">Scene-owned Sbug activation behavior.</param>
    /// <returns>The activation action owned by the movement domain.</returns>
    internal static SbugAction ActivationAction(SbugActivationBehavior behavior) =>
        SbugMovementDefinitions.ActivationActions[behavior];
}

/// <summary>
/// Movement constants for Sbug's deterministic motion state machines.
/// </summary>
[StateGraph(StateGraphMembers.FieldsAndProperties)]
internal static partial class SbugMovementDefinitions
{
    /// <summary>
    /// Frames spent on one movement leg.
    /// </summary>
    internal const int LegDuration = 33;

    /// <summary>
    /// Splits a continuous Sbug heading into the eight sprite directions.
    /// </summary>
    internal static readonly TurnArcs<CompassDirection> Facings = new(
        new(48),
        CompassDirection.Right,
        CompassDirection.UpRight,
        CompassDirection.Up,
        CompassDirection.UpLeft,
        CompassDirection.Left,
        CompassDirection.DownLeft,
        CompassDirection.Down,
        CompassDirection.DownRight);

    /// <summary>
    /// Activation maps behavior directly to same-named activation action.
    /// </summary>
    internal static readonly IdentityTable<SbugActivationBehavior, SbugAction> ActivationActions = new(
        new Dictionary<SbugActivationBehavior, SbugAction>
        {
            [SbugActivationBehavior.MoveForward] = SbugAction.ActivateMoveForward,
            [SbugActivationBehavior.ZigZag] = SbugAction.ActivateZigZag,
            [SbugActivationBehavior.MoveForwardThenWait] = SbugAction.ActivateMoveForwardThenWait,
        });
}
