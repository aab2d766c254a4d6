/*
 * Two public trail cues: MoveLeftDown is 0 and MoveRightDown 1.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

public enum ProjectileTrailCue
{
    MoveLeftDown,
    MoveRightDown
}
