/*
 * Defines the spore segment and cue enums for Spore Spawn and builds, once at type initialization,
 * the beat tables for its ceiling spawner and its spore projectiles. Each segment is a list of
 * timed frames, frames held indefinitely and cue events. The StartingAt maps wrap each segment as
 * a one-segment animation, and the StartingWith overloads look those animations up by segment.
 * Because a cue sits among the frames, its position in the list sets how much frame time comes
 * before it.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal enum SporeSpawnSporeSegment
{
    Spore,
    SporeShot
}

/// <summary>
/// Events raised by the SporeShot segment, listed here in the order its beats emit them.
/// </summary>
internal enum SporeSpawnSporeCue
{
    SetImpactProperties,
    QueueKilledSound,
    RequestDrop,
    Delete
}

internal static partial class SporeSpawnProjectileAnimations
{
    internal static UnpausedAnimationSegments<SporeSpawnCeilingSegment, EnemyProjectileFrameId, SporeSpawnCeilingCue> CeilingSegments { get; } =
        new(new Dictionary<SporeSpawnCeilingSegment, AnimationBeat<EnemyProjectileFrameId, SporeSpawnCeilingCue>.Unpaused[]>
        {
            [SporeSpawnCeilingSegment.SpawnerClosed] =
            [
                Hold<SporeSpawnCeilingCue>(EnemyProjectileFrameId.SporeSpawnSpawnerClosed)
            ],
            [SporeSpawnCeilingSegment.SpawnerRelease] =
            [
                Show<SporeSpawnCeilingCue>(EnemyProjectileFrameId.SporeSpawnSpawnerClosed, 1),
                Show<SporeSpawnCeilingCue>(EnemyProjectileFrameId.SporeSpawnSpawnerOpening, 6),
                Cue<SporeSpawnCeilingCue>(SporeSpawnCeilingCue.SpawnSpore),
                Show<SporeSpawnCeilingCue>(EnemyProjectileFrameId.SporeSpawnSpawnerOpen, 16),
                Show<SporeSpawnCeilingCue>(EnemyProjectileFrameId.SporeSpawnSpawnerOpening, 6),
                Show<SporeSpawnCeilingCue>(EnemyProjectileFrameId.SporeSpawnSpawnerClosed, 1)
            ],
            [SporeSpawnCeilingSegment.Stalk] =
            [
                Hold<SporeSpawnCeilingCue>(EnemyProjectileFrameId.SporeSpawnStalk)
            ]
        });

    internal static UnpausedAnimationSegments<SporeSpawnSporeSegment, EnemyProjectileFrameId, SporeSpawnSporeCue> SporeSegments { get; } =
        new(new Dictionary<SporeSpawnSporeSegment, AnimationBeat<EnemyProjectileFrameId, SporeSpawnSporeCue>.Unpaused[]>
        {
            [SporeSpawnSporeSegment.Spore] =
            [
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeGlowing, 5),
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeDim, 5),
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeSparkling, 5)
            ],
            [SporeSpawnSporeSegment.SporeShot] =
            [
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeBurstSpark, 1),
                Cue<SporeSpawnSporeCue>(SporeSpawnSporeCue.SetImpactProperties),
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeBurstSpark, 3),
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeBurstFireballSmall, 6),
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeBurstFireballLarge, 5),
                Cue<SporeSpawnSporeCue>(SporeSpawnSporeCue.QueueKilledSound),
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeBurstFlamingRing, 5),
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeBurstStarburst, 5),
                Show<SporeSpawnSporeCue>(EnemyProjectileFrameId.SporeSpawnSporeBurstEmbers, 6),
                Cue<SporeSpawnSporeCue>(SporeSpawnSporeCue.RequestDrop),
                Cue<SporeSpawnSporeCue>(SporeSpawnSporeCue.Delete)
            ]
        });

    /// <summary>
    /// Each entry plays only its own segment and then holds. This property reads CeilingSegments,
    /// which is declared above it; static initializers in one file run in textual order, so moving
    /// it below would leave CeilingSegments null here.
    /// </summary>
    internal static IReadOnlyDictionary<SporeSpawnCeilingSegment, Animation<SporeSpawnCeilingSegment>> CeilingStartingAt { get; } =
        new Dictionary<SporeSpawnCeilingSegment, Animation<SporeSpawnCeilingSegment>>
        {
            [SporeSpawnCeilingSegment.SpawnerClosed] = new([CeilingSegments.Whole(SporeSpawnCeilingSegment.SpawnerClosed)], AnimationEnd.Holds),
            [SporeSpawnCeilingSegment.SpawnerRelease] = new([CeilingSegments.Whole(SporeSpawnCeilingSegment.SpawnerRelease)], AnimationEnd.Holds),
            [SporeSpawnCeilingSegment.Stalk] = new([CeilingSegments.Whole(SporeSpawnCeilingSegment.Stalk)], AnimationEnd.Holds)
        };

    internal static IReadOnlyDictionary<SporeSpawnSporeSegment, Animation<SporeSpawnSporeSegment>> SporeStartingAt { get; } =
        new Dictionary<SporeSpawnSporeSegment, Animation<SporeSpawnSporeSegment>>
        {
            [SporeSpawnSporeSegment.Spore] = Animation<SporeSpawnSporeSegment>.Looping([SporeSegments.Whole(SporeSpawnSporeSegment.Spore)]),
            [SporeSpawnSporeSegment.SporeShot] = new([SporeSegments.Whole(SporeSpawnSporeSegment.SporeShot)], AnimationEnd.Holds)
        };

    /// <summary>
    /// This is a plain dictionary lookup, so a value missing from the map, such as a cast integer,
    /// throws KeyNotFoundException.
    /// </summary>
    internal static Animation<SporeSpawnCeilingSegment> StartingWith(SporeSpawnCeilingSegment segment) => CeilingStartingAt[segment];

    internal static Animation<SporeSpawnSporeSegment> StartingWith(SporeSpawnSporeSegment segment) => SporeStartingAt[segment];

    /// <summary>
    /// HeldFrame carries no duration, unlike the Frame built by Show.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TCue>.Unpaused Hold<TCue>(EnemyProjectileFrameId frame)
        where TCue : struct => new AnimationBeat<EnemyProjectileFrameId, TCue>.HeldFrame(frame);

    private static AnimationBeat<EnemyProjectileFrameId, TCue>.Unpaused Show<TCue>(
        EnemyProjectileFrameId frame,
        int duration)
        where TCue : struct => new AnimationBeat<EnemyProjectileFrameId, TCue>.Frame(frame, duration);

    /// <summary>
    /// An Event beat carries only the cue, with no frame and no duration of its own.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TCue>.Unpaused Cue<TCue>(TCue cue)
        where TCue : struct => new AnimationBeat<EnemyProjectileFrameId, TCue>.Event(cue);
}
