/*
 * Holds the values that one shinespark frame works with: counters, a no-death flag, the projectile
 * system and the last checkpoint, all required at creation.
 */
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

public sealed partial record ShinesparkFrame
{
    public required int FrameCounter { get; init; }
    public required bool SamusCannotDie { get; init; }
    public required SamusProjectileSystem Projectiles { get; init; }
    public required int GameTimeFrames { get; init; }
    public required FixedPosition<RoomPixels> PreviousCheckpoint { get; init; }
}
