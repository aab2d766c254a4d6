using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.LavaJumpers {
    /// <summary>
    /// Animation data for the normal Norfair lava jumper: the hidden hold, the claw jump, and the
    /// flickering flame shown by its follower.
    /// </summary>
    internal static partial class NorfairLavaJumperAnimations {
        /// <summary>
        /// Durations count frames. The jump runs 1+5+9+7+3+10+1 = 36 frames, then raises
        /// VerticalMoveDone once after the folded frame. The follower shows each flame frame for one
        /// frame, followed by one frame of PointAtOrigin.
        /// </summary>
        internal static AnimationSegments<NorfairLavaJumperSegment, EnemyFrameId, NorfairLavaJumperCue> Segments { get; } = new(new Dictionary<NorfairLavaJumperSegment, AnimationBeat<EnemyFrameId, NorfairLavaJumperCue>[]> {
            [NorfairLavaJumperSegment.Hidden] = [Hold(EnemyFrameId.NorfairLavaJumperClawsCurledDown)],
            [NorfairLavaJumperSegment.Jump] = [Show(EnemyFrameId.NorfairLavaJumperClawsCurledDown, 1), Show(EnemyFrameId.NorfairLavaJumperClawsSpreading, 5), Show(EnemyFrameId.NorfairLavaJumperClawsSpread, 9), Show(EnemyFrameId.NorfairLavaJumperClawsSpreadFlat, 7), Show(EnemyFrameId.NorfairLavaJumperClawsRaising, 3), Show(EnemyFrameId.NorfairLavaJumperClawsRaised, 10), Show(EnemyFrameId.NorfairLavaJumperClawsFolded, 1), Cue(new NorfairLavaJumperCue(NorfairLavaJumperCueKind.VerticalMoveDone))],
            [NorfairLavaJumperSegment.Follower] = [Show(EnemyFrameId.NorfairLavaJumperFlameFlare, 1), Show(EnemyFrameId.PointAtOrigin, 1)],
            [NorfairLavaJumperSegment.FollowerFlickering] = [Show(EnemyFrameId.NorfairLavaJumperFlameSmall, 1), Show(EnemyFrameId.PointAtOrigin, 1), Show(EnemyFrameId.NorfairLavaJumperFlameTall, 1), Show(EnemyFrameId.PointAtOrigin, 1)],
        });

        /// <summary>
        /// Only Hidden, Jump and Follower have entries. FollowerFlickering is reached only as the
        /// second half of the Follower loop, which repeats every 2 + 4 = 6 frames. Hidden and Jump
        /// hold when they finish instead of looping.
        /// </summary>
        internal static Dictionary<NorfairLavaJumperSegment, Animation<NorfairLavaJumperSegment>> StartingAt { get; } = new() {
            [NorfairLavaJumperSegment.Hidden] = new([Segments.Whole(NorfairLavaJumperSegment.Hidden)], AnimationEnd.Holds),
            [NorfairLavaJumperSegment.Jump] = new([Segments.Whole(NorfairLavaJumperSegment.Jump)], AnimationEnd.Holds),
            [NorfairLavaJumperSegment.Follower] = Animation<NorfairLavaJumperSegment>.Looping([Segments.Whole(NorfairLavaJumperSegment.Follower), Segments.Whole(NorfairLavaJumperSegment.FollowerFlickering)]),
        };

        /// <summary>
        /// Throws KeyNotFoundException for a segment with no entry, such as FollowerFlickering.
        /// </summary>
        internal static Animation<NorfairLavaJumperSegment> StartingWith(NorfairLavaJumperSegment segment) => StartingAt[segment];

        private static AnimationBeat<EnemyFrameId, NorfairLavaJumperCue> Show(EnemyFrameId frame, int duration) => new AnimationBeat<EnemyFrameId, NorfairLavaJumperCue>.Frame(frame, duration);

        private static AnimationBeat<EnemyFrameId, NorfairLavaJumperCue> Hold(EnemyFrameId frame) => new AnimationBeat<EnemyFrameId, NorfairLavaJumperCue>.HeldFrame(frame);

        private static AnimationBeat<EnemyFrameId, NorfairLavaJumperCue> Cue(NorfairLavaJumperCue cue) => new AnimationBeat<EnemyFrameId, NorfairLavaJumperCue>.Event(cue);
    }

    /// <summary>
    /// Cue emitted by the claw jump script after its final folded frame.
    /// </summary>
    internal readonly partial record struct NorfairLavaJumperCue(NorfairLavaJumperCueKind Kind) : IStateGraphNode;
}
