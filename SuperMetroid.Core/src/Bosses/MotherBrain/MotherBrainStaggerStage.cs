using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// One stage of Mother Brain's stagger: the walk speed it posts, the neck
/// turn, the updates it pauses before advancing and the facing it holds.
/// </summary>
internal sealed partial class MotherBrainStaggerStage : IStateGraphNode
{
    /// <summary>
    /// beamRunsOut defaults to false, so only stages that pass true end the beam. Every argument is
    /// stored as given, with no check on pauseUpdates, speed or direction.
    /// </summary>
    internal MotherBrainStaggerStage(
        MotherBrainWalkSpeed speed, RotationAngle neckTurn, int pauseUpdates,
        MotherBrainStaggerDirection direction, bool beamRunsOut = false)
    {
        Speed = speed;
        NeckTurn = neckTurn;
        PauseUpdates = pauseUpdates;
        Direction = direction;
        BeamRunsOut = beamRunsOut;
    }

    /// <summary>
    /// The facing the stage holds.
    /// </summary>
    internal MotherBrainStaggerDirection Direction { get; }

    /// <summary>
    /// Whether the beam runs out in this stage.
    /// </summary>
    internal bool BeamRunsOut { get; }

    /// <summary>
    /// The walk speed the stage posts.
    /// </summary>
    internal MotherBrainWalkSpeed Speed { get; }

    /// <summary>
    /// The neck turn the stage posts.
    /// </summary>
    internal RotationAngle NeckTurn { get; }

    /// <summary>
    /// The body updates counted down before the stage advances.
    /// </summary>
    internal int PauseUpdates { get; }
}
