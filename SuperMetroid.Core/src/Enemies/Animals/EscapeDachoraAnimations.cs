/*
 * Defines the escape Dachora's animation data: pose frames interleaved with movement cues, grouped
 * into named segments, and combined into looping lap animations and one-way escape runs. The
 * Stride helpers expand each six-pose run cycle into frame beats, each followed by a Move cue with
 * a fixed pixel step, so the cues that drive position stay in lockstep with the poses. Lap
 * animations run five laps left, then five right. Continuations describe where play resumes or
 * switches when a lap ends.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.Animals
{
    [StateGraph]
    internal static partial class EscapeDachoraAnimations
    {
        /// <summary>
        /// Each of a stride's six Move cues uses this step, so one stride shifts the Dachora 36
        /// pixels. The step is negated for leftward laps.
        /// </summary>
        private const int LapStepPixels = 6;
        /// <summary>
        /// The number of times each direction's lap segment repeats in a looping lap animation:
        /// five left, then five right.
        /// </summary>
        private const int LapsEachWay = 5;

        /// <summary>
        /// Gives all six poses the same number of updates. For example, 3 makes a stride last 6 × 3
        /// = 18 updates.
        /// </summary>
        private static AnimationBeat<EnemyFrameId, EscapeDachoraCue>[] Stride(
            DachoraStride stride,
            int updates,
            int step) =>
            Stride(
                stride,
                new DachoraStridePace(
                    updates,
                    updates,
                    updates,
                    updates,
                    updates,
                    updates),
                step);

        /// <summary>
        /// Emits twelve beats in order: each pose frame followed by a Move cue, with the far-leg
        /// poses first and then the near-leg poses. A stride's displacement is therefore split
        /// evenly across its six poses.
        /// </summary>
        private static AnimationBeat<EnemyFrameId, EscapeDachoraCue>[] Stride(
            DachoraStride stride,
            DachoraStridePace pace,
            int step) =>
            [
                Show(stride.FarLegBack, pace.FarLegBack),
                Move(step),
                Show(stride.FarLegPassing, pace.FarLegPassing),
                Move(step),
                Show(stride.FarLegReaching, pace.FarLegReaching),
                Move(step),
                Show(stride.NearLegBack, pace.NearLegBack),
                Move(step),
                Show(stride.NearLegPassing, pace.NearLegPassing),
                Move(step),
                Show(stride.NearLegReaching, pace.NearLegReaching),
                Move(step),
            ];

        /// <summary>
        /// Movement is carried as an event beat rather than a frame. The sign of the step sets the
        /// direction.
        /// </summary>
        private static AnimationBeat<EnemyFrameId, EscapeDachoraCue> Move(int step) =>
            Cue(new EscapeDachoraCue.Move(step));

        private static AnimationBeat<EnemyFrameId, EscapeDachoraCue> Show(
            EnemyFrameId frame,
            int duration) =>
            new AnimationBeat<EnemyFrameId, EscapeDachoraCue>.Frame(frame, duration);

        private static AnimationBeat<EnemyFrameId, EscapeDachoraCue> Cue(EscapeDachoraCue cue) =>
            new AnimationBeat<EnemyFrameId, EscapeDachoraCue>.Event(cue);

        /// <summary>
        /// Low tide laps hold each pose for 3 updates (18 per stride), and high tide laps for 2
        /// (12), while both move the same 36 pixels, so high tide laps run faster. Only low tide
        /// laps raise LowTideLapEnds, and they raise it before the shared LapEnds cue. In the
        /// accelerating escape, the first stride takes 90+5+5+4+4+4 = 112 updates and the second
        /// takes 3+3+3+2+2+2 = 15, each covering 36 pixels. At maximum speed, a stride takes only 6
        /// updates.
        /// </summary>
        internal static AnimationSegments<EscapeDachoraSegment, EnemyFrameId, EscapeDachoraCue> Segments { get; } =
            new(new Dictionary<EscapeDachoraSegment, AnimationBeat<EnemyFrameId, EscapeDachoraCue>[]>
            {
                [EscapeDachoraSegment.RunningAroundLowTideLeft] =
                    [
                        .. Stride(DachoraStride.Left, 3, -LapStepPixels),
                        Cue(new EscapeDachoraCue.LowTideLapEnds(HorizontalDirection.Left)),
                        Cue(new EscapeDachoraCue.LapEnds(HorizontalDirection.Left)),
                    ],
                [EscapeDachoraSegment.RunningAroundLowTideRight] =
                    [
                        .. Stride(DachoraStride.Right, 3, LapStepPixels),
                        Cue(new EscapeDachoraCue.LowTideLapEnds(HorizontalDirection.Right)),
                        Cue(new EscapeDachoraCue.LapEnds(HorizontalDirection.Right)),
                    ],
                [EscapeDachoraSegment.RunningAroundHighTideLeft] =
                    [
                        .. Stride(DachoraStride.Left, 2, -LapStepPixels),
                        Cue(new EscapeDachoraCue.LapEnds(HorizontalDirection.Left)),
                    ],
                [EscapeDachoraSegment.RunningAroundHighTideRight] =
                    [
                        .. Stride(DachoraStride.Right, 2, LapStepPixels),
                        Cue(new EscapeDachoraCue.LapEnds(HorizontalDirection.Right)),
                    ],
                [EscapeDachoraSegment.RunningForEscape] =
                    [
                        Show(EnemyFrameId.DachoraRunningLeftFarLegBack, 30),
                    ],
                [EscapeDachoraSegment.RunningForEscapeAccelerating] =
                    [
                        .. Stride(
                            DachoraStride.Right,
                            new DachoraStridePace(
                                90,
                                5,
                                5,
                                4,
                                4,
                                4),
                            6),
                        .. Stride(
                            DachoraStride.Right,
                            new DachoraStridePace(
                                3,
                                3,
                                3,
                                2,
                                2,
                                2),
                            6),
                    ],
                [EscapeDachoraSegment.RunningForEscapeMaximumSpeed] =
                    [
                        .. Stride(DachoraStride.Right, 1, 6),
                    ],
            });

        /// <summary>
        /// Loops five leftward lap segments, then five rightward ones, each lasting 18 updates.
        /// </summary>
        internal static Animation<EscapeDachoraSegment> RunningAroundLowTide { get; } =
            Animation<EscapeDachoraSegment>.Looping(
            [
                Segments.Repeated(EscapeDachoraSegment.RunningAroundLowTideLeft, LapsEachWay),
                Segments.Repeated(EscapeDachoraSegment.RunningAroundLowTideRight, LapsEachWay),
            ]);

        /// <summary>
        /// Uses the same lap pattern as low tide, but at two updates per pose.
        /// </summary>
        internal static Animation<EscapeDachoraSegment> RunningAroundHighTide { get; } =
            Animation<EscapeDachoraSegment>.Looping(
            [
                Segments.Repeated(EscapeDachoraSegment.RunningAroundHighTideLeft, LapsEachWay),
                Segments.Repeated(EscapeDachoraSegment.RunningAroundHighTideRight, LapsEachWay),
            ]);

        /// <summary>
        /// Holds the left-facing far-leg-back frame for 30 updates, then plays the acceleration.
        /// The first list leads into the maximum-speed stride in the second list.
        /// </summary>
        internal static Animation<EscapeDachoraSegment> RunningForEscape { get; } =
            Animation<EscapeDachoraSegment>.LeadingInto(
                [
                    Segments.Whole(EscapeDachoraSegment.RunningForEscape),
                    Segments.Whole(EscapeDachoraSegment.RunningForEscapeAccelerating),
                ],
                [Segments.Whole(EscapeDachoraSegment.RunningForEscapeMaximumSpeed)]);

        /// <summary>
        /// Matches RunningForEscape, but without the opening 30-update left-facing frame.
        /// </summary>
        internal static Animation<EscapeDachoraSegment> RunningForEscapeAccelerating { get; } =
            Animation<EscapeDachoraSegment>.LeadingInto(
                [Segments.Whole(EscapeDachoraSegment.RunningForEscapeAccelerating)],
                [Segments.Whole(EscapeDachoraSegment.RunningForEscapeMaximumSpeed)]);

        /// <summary>
        /// Carries the high tide loop on from the point where a leftward lap segment finishes
        /// playing.
        /// </summary>
        internal static AnimationContinuation<EscapeDachoraSegment> HighTideLapsAfterLeftLap { get; } =
            AnimationContinuation<EscapeDachoraSegment>.CountingOn(
                RunningAroundHighTide,
                RunningAroundHighTide.EndOfPlayOf(EscapeDachoraSegment.RunningAroundHighTideLeft));

        /// <summary>
        /// Carries the high tide loop on from the point where a rightward lap segment finishes
        /// playing.
        /// </summary>
        internal static AnimationContinuation<EscapeDachoraSegment> HighTideLapsAfterRightLap { get; } =
            AnimationContinuation<EscapeDachoraSegment>.CountingOn(
                RunningAroundHighTide,
                RunningAroundHighTide.EndOfPlayOf(EscapeDachoraSegment.RunningAroundHighTideRight));

        /// <summary>
        /// After a left lap, the escape starts at the beginning of RunningForEscape, which includes
        /// the held left-facing frame.
        /// </summary>
        internal static AnimationContinuation<EscapeDachoraSegment> EscapeAfterLeftLap { get; } = new(
                RunningForEscape,
                AnimationPlace.StartOfAnimation);

        /// <summary>
        /// After a right lap, the escape goes straight into the acceleration, with no left-facing
        /// frame.
        /// </summary>
        internal static AnimationContinuation<EscapeDachoraSegment> EscapeAfterRightLap { get; } = new(
            RunningForEscapeAccelerating,
            AnimationPlace.StartOfAnimation);
    }
}
