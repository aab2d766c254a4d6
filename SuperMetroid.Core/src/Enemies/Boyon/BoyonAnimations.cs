using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Boyon;

/// <summary>The Boyon's animation catalog: a wobbling rest, and a star-shaped push-off into an airborne bulge.</summary>
internal static partial class BoyonAnimations
{
    /// <summary>Beats for every Boyon segment.</summary>
    internal static AnimationSegments<BoyonSegment, EnemyFrameId, BoyonCue> Segments { get; } =
        new(new Dictionary<BoyonSegment, AnimationBeat<EnemyFrameId, BoyonCue>[]>
        {
            // Resting Boyons stop running off screen once they settle.
            [BoyonSegment.Idle] =
            [
                Cue(BoyonCueKind.StopProcessingOffScreen),
                Show(EnemyFrameId.BoyonRestingRound, 8)
            ],
            [BoyonSegment.IdleRest] =
            [
                Show(EnemyFrameId.BoyonRestingRound, 16),
                Show(EnemyFrameId.BoyonRestingGlinting, 8),
                Show(EnemyFrameId.BoyonRestingRound, 16),
                Show(EnemyFrameId.BoyonRestingSquat, 8)
            ],
            // The push-off: the bounce sound on the squash, and off-screen processing for the jump.
            [BoyonSegment.BouncingStar] =
            [
                Cue(BoyonCueKind.ProcessOffScreen),
                Cue(BoyonCueKind.PlayBounceSound),
                Show(EnemyFrameId.BoyonBouncingStarSpiked, 4),
                Show(EnemyFrameId.BoyonBouncingStarSpread, 4),
                Show(EnemyFrameId.BoyonBouncingStarShaped, 4)
            ],
            [BoyonSegment.Bouncing] =
            [
                Show(EnemyFrameId.BoyonBouncingBulging, 8),
                Show(EnemyFrameId.BoyonRestingRound, 8)
            ]
        });

    /// <summary>Settling once, then wobbling for as long as the Boyon rests.</summary>
    internal static Animation<BoyonSegment> Resting { get; } = Animation<BoyonSegment>.LeadingInto(
        [Segments.Whole(BoyonSegment.Idle)],
        [Segments.Whole(BoyonSegment.IdleRest)]);

    /// <summary>The push-off once, then the airborne bulge for the rest of the bounce.</summary>
    internal static Animation<BoyonSegment> Bouncing { get; } = Animation<BoyonSegment>.LeadingInto(
        [Segments.Whole(BoyonSegment.BouncingStar)],
        [Segments.Whole(BoyonSegment.Bouncing)]);

    private static AnimationBeat<EnemyFrameId, BoyonCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, BoyonCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, BoyonCue> Cue(BoyonCueKind kind) =>
        new AnimationBeat<EnemyFrameId, BoyonCue>.Event(new BoyonCue(kind));
}
