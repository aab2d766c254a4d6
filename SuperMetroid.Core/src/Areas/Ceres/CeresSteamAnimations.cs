/*
 * Builds the steam's animation data from a list of puff frames. Blowing makes three segments.
 * Dormant is a Vanish cue. Resting is Vanish, a 64-update pause, then Appear. Puffing shows each
 * frame for 3 updates. StartingAt gives Dormant an animation that holds at its end, and Puffing
 * one that loops Puffing then Resting. ActivationOf places playback in that loop at the last beat
 * of Resting. The registration exposes Show to the state graph.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Ceres steam's animations, names in its own terms.
/// </summary>
internal static partial class CeresSteamAnimations
{
    /// <summary>
    /// How many updates the invisible steam is held between busts.
    /// </summary>
    internal const int RestUpdates = 64;

    /// <summary>
    /// How many updates each picture of a bust is shown.
    /// </summary>
    internal const int PuffPictureUpdates = 3;

    /// <summary>
    /// Puff frames keep their given order. An empty list gives a Puffing segment with no beats.
    /// </summary>
    internal static AnimationSegments<CeresSteamSegment, EnemyFrameId, CeresSteamCueKind> Blowing(
        IReadOnlyList<EnemyFrameId> puff)
    {
        return new AnimationSegments<CeresSteamSegment, EnemyFrameId, CeresSteamCueKind>(
            new Dictionary<CeresSteamSegment, AnimationBeat<EnemyFrameId, CeresSteamCueKind>[]>
            {
                [CeresSteamSegment.Dormant] = [Cue(CeresSteamCueKind.Vanish)],
                [CeresSteamSegment.Resting] =
                [
                    Cue(CeresSteamCueKind.Vanish),
                    Wait(RestUpdates),
                    Cue(CeresSteamCueKind.Appear),
                ],
                [CeresSteamSegment.Puffing] =
                    [.. puff.Select(Show)],
            });
    }

    /// <summary>
    /// Only Dormant and Puffing are keys. Resting is reached only as the second phase of the
    /// Puffing loop.
    /// </summary>
    internal static IReadOnlyDictionary<CeresSteamSegment, Animation<CeresSteamSegment>> StartingAt(
        AnimationSegments<CeresSteamSegment, EnemyFrameId, CeresSteamCueKind> segments)
    {
        return new Dictionary<CeresSteamSegment, Animation<CeresSteamSegment>>
        {
            [CeresSteamSegment.Dormant] = new Animation<CeresSteamSegment>(
                [segments.Whole(CeresSteamSegment.Dormant)],
                AnimationEnd.Holds),
            [CeresSteamSegment.Puffing] = Animation<CeresSteamSegment>.Looping(
            [
                segments.Whole(CeresSteamSegment.Puffing),
                segments.Whole(CeresSteamSegment.Resting),
            ]),
        };
    }

    /// <summary>
    /// The place a bust dips back to, which is the end of its resting.
    /// </summary>
    internal static AnimationPlayback<CeresSteamSegment> ActivationOf(
        IReadOnlyDictionary<CeresSteamSegment, Animation<CeresSteamSegment>> startingAt)
    {
        Animation<CeresSteamSegment> puffing = startingAt[CeresSteamSegment.Puffing];
        // Single needs exactly one Resting phase. Resting has three beats, so the place is index
        // 2, its Appear cue.
        return new AnimationPlayback<CeresSteamSegment>(
            puffing,
            AnimationSegmentPlay<CeresSteamSegment, EnemyFrameId, CeresSteamCueKind, AnimationBeat<EnemyFrameId, CeresSteamCueKind>, AnimationShown<CeresSteamSegment, EnemyFrameId>>.PlaceOf(
                puffing,
                CeresSteamSegment.Resting,
                puffing.Phases.Single(phase => phase.Segment == CeresSteamSegment.Resting).BeatCount - 1));
    }

    /// <summary>
    /// With 3 updates per picture, a four-frame puff lasts 12 updates.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, CeresSteamCueKind> Show(EnemyFrameId frame)
    {
        return new AnimationBeat<EnemyFrameId, CeresSteamCueKind>.Frame(frame, PuffPictureUpdates);
    }

    private static AnimationBeat<EnemyFrameId, CeresSteamCueKind> Wait(int updates)
    {
        // A pause shows no new frame for the given number of updates.
        return new AnimationBeat<EnemyFrameId, CeresSteamCueKind>.Pause(updates);
    }

    private static AnimationBeat<EnemyFrameId, CeresSteamCueKind> Cue(CeresSteamCueKind cue)
    {
        // An event beat takes no time of its own and carries a cue for the player to act on.
        return new AnimationBeat<EnemyFrameId, CeresSteamCueKind>.Event(cue);
    }

    /// <summary>
    /// Registers the class name and Show as a named method, so a delegate that refers to Show can
    /// be found by that name.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresSteamAnimations))) return;
        __registry.Name(typeof(CeresSteamAnimations), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresSteamAnimations"));
        __registry.Method<Func<EnemyFrameId, AnimationBeat<EnemyFrameId, CeresSteamCueKind>>>(
            "SuperMetroid.Core.Areas.Ceres.CeresSteamAnimations::Show(SuperMetroid.Core.Enemies.Artwork.EnemyFrameId)",
            (__target) =>
            {
                // Show is static, so it resolves only for a null target.
                return __target switch
                {
                    null => Show,
                    _ => null,
                };
            });
    }
}
