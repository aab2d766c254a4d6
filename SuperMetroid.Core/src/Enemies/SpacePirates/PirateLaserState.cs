using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// A Space Pirate's laser beam in flight. Its speed is a <see cref="PirateLaserSpeed"/> and its
/// heading a <see cref="HorizontalDirection"/>, both passed in when the shot is fired. The shared
/// <see cref="EnemyProjectileState"/> base supplies the rest of the projectile's state.
/// </summary>
internal sealed partial class PirateLaserState : EnemyProjectileState, IStateGraphNode
{
    /// <summary>
    /// Speed and heading are fixed for the shot's whole flight, since both properties are get-only.
    /// A fired beam never changes speed or turns around.
    /// </summary>
    public PirateLaserState(PirateLaserSpeed speed, HorizontalDirection direction)
    {
        Speed = speed;
        Direction = direction;
    }

    /// <summary>How fast this beam flies.</summary>
    internal PirateLaserSpeed Speed { get; }

    /// <summary>Which way the beam is heading (left or right).</summary>
    internal HorizontalDirection Direction { get; }
}
