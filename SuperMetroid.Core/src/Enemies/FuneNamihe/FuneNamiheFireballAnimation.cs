using System.Runtime.CompilerServices;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.FuneNamihe;

/// <summary>
/// One distance/direction authored fireball clip. Projectile frames are fast enough that the common cue lane exposes
/// the vanilla Draw Gfx For Fireball Frame AI hook; individual clips remain paced by their authored frame durations.
/// </summary>
internal sealed partial class FuneNamiheFireballAnimation(FuneNamiheFireballSegment segment) : EnemyProjectileFrameAnimation<FuneNamiheFireballSegment, EnemyProjectileCommonCue>(
    segment,
    FuneNamiheFireballAnimations.StartingAt[segment],
    EnemyProjectileCueRunners.Common<FuneNamiheFireballSegment>())
{
    /// <summary>
    /// All instances share this one static segment table; only the starting segment passed to the
    /// constructor differs between clips.
    /// </summary>
    private protected override SuperMetroid.Core.Animation.IUnpausedAnimationPlay<FuneNamiheFireballSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue> Segments => FuneNamiheFireballAnimations.Segments;
}
