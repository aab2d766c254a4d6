/*
 * Holds one escape etecoon's mutable state: its action, facing, speed and animation playback.
 * Velocity is derived from speed and facing, so reversing direction flips movement while the speed
 * magnitude stays set.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

public sealed partial class EscapeEtecoonEnemyState
{
    /// <summary>
    /// Only the action is set here; direction, speed and playback keep their defaults until set.
    /// </summary>
    internal EscapeEtecoonEnemyState(EscapeEtecoonAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<EscapeEtecoonSegment> Playback { get; set; }

    public HorizontalDirection Direction { get; internal set; }

    internal SignedEightEight Speed { get; set; }

    /// <summary>
    /// Recomputed on each read, so TurnAround changes it with no further step.
    /// </summary>
    internal SignedEightEight Velocity => TowardDirection.Toward<SignedEightEight>(Speed, Direction);

    public EscapeEtecoonAction Action { get; internal set; }

    /// <summary>
    /// Leaves Action unchanged.
    /// </summary>
    internal void StartWalking(HorizontalDirection direction, SignedEightEight speed)
    {
        Direction = direction;
        Speed = speed;
    }

    internal void TurnAround()
    {
        Direction = HorizontalDirectionTurns.Reversed(Direction);
    }

    internal void Escape()
    {
        Action = EscapeEtecoonAction.Escaping;
    }

    internal void ExpressGratitude()
    {
        Action = EscapeEtecoonAction.ExpressingGratitude;
    }
}
