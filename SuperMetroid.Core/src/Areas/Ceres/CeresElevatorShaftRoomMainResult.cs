using SuperMetroid.Core.Samus.Drawing;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Returned by each shaft room update, with the floor transform and outcome.
/// </summary>
[StateGraph]
public readonly partial record struct CeresElevatorShaftRoomMainResult(TurningFloorTransform Transform, bool TiltChanged, CeresShaftOutcome Outcome) : IStateGraphNode;
