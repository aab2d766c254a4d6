/*
 * Plays a spit glob's flight animation by handing the shared spit-flight timeline and its segment
 * playback to the silent enemy-projectile frame animation base.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>Plays a spit glob's flight animation.</summary>
[StateGraph]
internal sealed partial class BotwoonSpitAnimation
    : EnemyProjectileSilentFrameAnimation<BotwoonSpitSegment>
{
    /// <summary>
    /// Playback starts on the segment of the flight's first phase.
    /// </summary>
    public BotwoonSpitAnimation()
        : base(
            BotwoonAnimations.SpitFlight.Phases[0].Segment,
            BotwoonAnimations.SpitFlight)
    {
    }

    private protected override IUnpausedAnimationPlay<
        BotwoonSpitSegment,
        EnemyProjectileFrameId,
        NoAnimationCue> Segments => BotwoonAnimations.SpitSegments;
}
