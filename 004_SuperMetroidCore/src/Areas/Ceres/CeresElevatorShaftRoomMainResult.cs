using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.State;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Returned by each shaft room update, with the floor transform and outcome.
/// </summary>
[CoreState]
public readonly record struct CeresElevatorShaftRoomMainResult(TurningFloorTransform Transform, bool TiltChanged, CeresShaftOutcome Outcome) : IStateGraphNode;
