/*
 * Builds fixed beat tables for Ridley's fireball and its afterburns in the static constructor,
 * keyed by RidleyFireballSegment. Show beats display a projectile frame for a duration, and Cue
 * beats raise a RidleyFireballCue. The tables go into Segments, and StartingAt then chains whole
 * segments into each starting animation, which RidleyFireballAnimation reads.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyFireballAnimations
{
    /// <summary>
    /// Built from the fx table, and it must be assigned before StartingAt, since every StartingAt
    /// entry calls Segments.Whole.
    /// </summary>
    internal static UnpausedAnimationSegments<
        RidleyFireballSegment,
        EnemyProjectileFrameId,
        RidleyFireballCue>
        Segments { get; }

    /// <summary>
    /// The shared opening of every afterburn segment: stop moving, then show the spark for 5. As a
    /// property it builds a new array on each read, so no segment shares its array with another.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused[]
        AfterburnSpark =>
        new AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused[]
        {
            Cue(RidleyFireballCue.StopMoving),
            Show(EnemyProjectileFrameId.RidleyFireballSpark, 5),
        };
    /// <summary>
    /// Holds entries for five starting segments; FireballFlight and AfterburnPuff are reached only
    /// as the second segment of one of them.
    /// </summary>
    internal static IReadOnlyDictionary<RidleyFireballSegment, Animation<RidleyFireballSegment>>
        StartingAt { get; }


    static RidleyFireballAnimations()
    {
        Dictionary<RidleyFireballSegment, AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused[]>
            fx =
            new Dictionary<RidleyFireballSegment, AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused[]>();
        // Launch: the turned-0 frame shows for 4, BeginFlight fires, then the same frame shows for
        // 4 more, so flight is cued halfway through an 8-long segment.
        fx[RidleyFireballSegment.Fireball] =
            new AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused[]
            {
                Cue(RidleyFireballCue.StopMoving),
                Show(EnemyProjectileFrameId.RidleyFireballTurned0, 4),
                Cue(RidleyFireballCue.BeginFlight),
                Show(EnemyProjectileFrameId.RidleyFireballTurned0, 4),
            };
        // One spin: four quarter-turn frames of 2 each, a cycle of 8.
        fx[RidleyFireballSegment.FireballFlight] =
            new AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused[]
            {
                Show(EnemyProjectileFrameId.RidleyFireballTurned0, 2),
                Show(EnemyProjectileFrameId.RidleyFireballTurned90, 2),
                Show(EnemyProjectileFrameId.RidleyFireballTurned180, 2),
                Show(EnemyProjectileFrameId.RidleyFireballTurned270, 2),
            };
        fx[RidleyFireballSegment.AfterburnFinal] = AfterburnSpark;
        // These three afterburns differ only in their last cue, raised after the 5-long spark.
        fx[RidleyFireballSegment.HorizontalCenter] =
        [
            .. AfterburnSpark,
            Cue(RidleyFireballCue.SpawnHorizontalAfterburns),
        ];
        fx[RidleyFireballSegment.VerticalCenter] =
        [
            .. AfterburnSpark,
            Cue(RidleyFireballCue.SpawnVerticalAfterburns),
        ];
        fx[RidleyFireballSegment.DirectionalAfterburn] =
        [
            .. AfterburnSpark,
            Cue(RidleyFireballCue.SpawnNextAfterburn),
        ];
        // Four cloud frames of 5 each, so Delete is cued after 20.
        fx[RidleyFireballSegment.AfterburnPuff] =
            new AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused[]
            {
                Show(EnemyProjectileFrameId.RidleyFireballFireCloud, 5),
                Show(EnemyProjectileFrameId.RidleyFireballFireCloudSpreading, 5),
                Show(EnemyProjectileFrameId.RidleyFireballFireCloudBreaking, 5),
                Show(EnemyProjectileFrameId.RidleyFireballFireCloudEmbers, 5),
                Cue(RidleyFireballCue.Delete),
            };
        Segments = new(fx);
        // Each afterburn start plays its own segment, then AfterburnPuff, and ends with
        // AnimationEnd.Holds, showing frames for 25 in all (5 spark plus 20 puff) before Delete;
        // the fireball start instead uses LeadingInto with FireballFlight.
        StartingAt =
        new Dictionary<RidleyFireballSegment,
                Animation<RidleyFireballSegment>>
        {
            [RidleyFireballSegment.Fireball] = Animation<RidleyFireballSegment>.LeadingInto(
                [Segments.Whole(RidleyFireballSegment.Fireball)],
                [Segments.Whole(RidleyFireballSegment.FireballFlight)]),
            [RidleyFireballSegment.AfterburnFinal] =
            new Animation<RidleyFireballSegment>(
                new[]
                {
                    Segments.Whole(RidleyFireballSegment.AfterburnFinal),
                    Segments.Whole(RidleyFireballSegment.AfterburnPuff),
                },
                AnimationEnd.Holds),
            [RidleyFireballSegment.HorizontalCenter] =
            new Animation<RidleyFireballSegment>(
                new[]
                {
                    Segments.Whole(RidleyFireballSegment.HorizontalCenter),
                    Segments.Whole(RidleyFireballSegment.AfterburnPuff),
                },
                AnimationEnd.Holds),
            [RidleyFireballSegment.VerticalCenter] =
            new Animation<RidleyFireballSegment>(
                new[]
                {
                    Segments.Whole(RidleyFireballSegment.VerticalCenter),
                    Segments.Whole(RidleyFireballSegment.AfterburnPuff),
                },
                AnimationEnd.Holds),
            [RidleyFireballSegment.DirectionalAfterburn] =
            new Animation<RidleyFireballSegment>(
                new[]
                {
                    Segments.Whole(RidleyFireballSegment.DirectionalAfterburn),
                    Segments.Whole(RidleyFireballSegment.AfterburnPuff),
                },
                AnimationEnd.Holds),
        };
    }


    private static AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused Show(
        EnemyProjectileFrameId frame,
        int duration)
    {
        return new AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.
            Frame(frame, duration);
    }

    private static AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.Unpaused Cue(
        RidleyFireballCue cue)
    {
        return new AnimationBeat<EnemyProjectileFrameId, RidleyFireballCue>.
            Event(cue);
    }
}
