using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Samus.Movement.SamusMovement;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// How a pose moves Samus for one frame. A pose chosen is a pose
/// stepped; a pose that chooses again is a pose failing, not a
/// pose stepping. OwnedByItsMover is the reference, not a hole:
/// a pose whose apply is told who moves it, so its placement is
/// installed rather than computed.
/// </summary>
internal sealed partial class SamusPoseMovement : IStateGraphNode
{
    private readonly string _name;
    /// <summary>
    /// This delegate is the whole per-frame behaviour, so two poses differ only in the routine they
    /// call on the steps.
    /// </summary>
    private readonly Action<ISamusPoseMovementSteps> _step;

    /// <summary>
    /// The constructor is private, so instances come only from inside this class.
    /// </summary>
    private SamusPoseMovement(string name, Action<ISamusPoseMovementSteps> step)
    {
        _name = name;
        _step = step;
    }

    internal void Step(ISamusPoseMovementSteps steps) => _step(steps);

    /// <summary>
    /// The name is used only for display, and Step never reads it.
    /// </summary>
    public override string ToString() => _name;
}
