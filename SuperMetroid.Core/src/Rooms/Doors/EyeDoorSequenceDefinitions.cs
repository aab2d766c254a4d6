using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// The replayable choreography of an eye door: the beat tables its two
/// animators play back, the eye's segments and the lid part's poses. Each
/// table lists its segment's frame holds and its completion events in
/// playback order.
/// </summary>
internal static partial class EyeDoorSequenceDefinitions
{
    /// <summary>The wake's reach — <c>6</c> blocks deep, <c>4</c> blocks up and across.</summary>
    internal static Extent16<RoomBlocks> WakeReach { get; } = new Extent16<RoomBlocks>(6, 4);

    /// <summary>The sealed reaction's reach — <c>1</c> block deep, <c>4</c> blocks up and across.</summary>
    internal static Extent16<RoomBlocks> InFrontReach { get; } = new Extent16<RoomBlocks>(1, 4);

    /// <summary>The sealed pulse's reach — <c>6</c> blocks deep, <c>16</c> blocks up and across.</summary>
    internal static Extent16<RoomBlocks> PulseReach { get; } = new Extent16<RoomBlocks>(6, 16);

    /// <summary>The sound of a shot connecting with an eye door: the enemy-killed sound.</summary>
    internal static readonly SoundEffectId HitSound = (SoundEffectId)EnemySound.EnemyKilled;

    /// <summary>The hit sound's priority: <c>normal</c>.</summary>
    internal static readonly SoundRequestPriority HitSoundPriority = SoundRequestPriority.Normal;

    /// <summary>The number of counted hits at which the door opens.</summary>
    internal const int HitThreshold = 3;

    /// <summary>The clear-and-cap flashes the destruction plays before the door is gone.</summary>
    internal const int OpeningFlashes = 10;

    /// <summary>The eye's beat tables, by segment.</summary>
    internal static AnimationSegments<EyeDoorSegment, EyeDoorObjectFrame, EyeDoorAction> Segments { get; } = new(
        new Dictionary<EyeDoorSegment, AnimationBeat<EyeDoorObjectFrame, EyeDoorAction>[]>
        {
            [EyeDoorSegment.Closed] = [Show(EyeDoorObjectFrame.ClosedEye, 4)],
            [EyeDoorSegment.Opening] = [Show(EyeDoorObjectFrame.HalfOpenEye, 8)],
            // Watching: three shots between open holds, then a blink.
            [EyeDoorSegment.Watching] =
            [
                Show(EyeDoorObjectFrame.OpenEye, 64),
                Act(EyeDoorAction.Shoot),
                Show(EyeDoorObjectFrame.OpenEye, 32),
                Act(EyeDoorAction.Shoot),
                Show(EyeDoorObjectFrame.OpenEye, 32),
                Act(EyeDoorAction.Shoot),
                Show(EyeDoorObjectFrame.OpenEye, 64),
                Show(EyeDoorObjectFrame.HalfOpenEye, 6),
                Show(EyeDoorObjectFrame.ClosedEye, 96),
                Show(EyeDoorObjectFrame.HalfOpenEye, 6),
            ],
            [EyeDoorSegment.Blinking] = [Show(EyeDoorObjectFrame.ClosedEye, 4)],
            // Flinching: two smoke puffs while the eye flinches, then a sweat
            // drop while it stays shut before it opens again.
            [EyeDoorSegment.Flinching] =
            [
                Show(EyeDoorObjectFrame.FlinchingEye, 2),
                Show(EyeDoorObjectFrame.OpenSolidEye, 2),
                Act(EyeDoorAction.SpawnTwoSmoke),
                Show(EyeDoorObjectFrame.FlinchingEye, 2),
                Show(EyeDoorObjectFrame.OpenSolidEye, 2),
                Show(EyeDoorObjectFrame.FlinchingEye, 2),
                Act(EyeDoorAction.SpawnTwoSmoke),
                Show(EyeDoorObjectFrame.OpenSolidEye, 2),
                Show(EyeDoorObjectFrame.HalfOpenEye, 4),
                Show(EyeDoorObjectFrame.ClosedEye, 8),
                Act(EyeDoorAction.SpawnSweat),
                Show(EyeDoorObjectFrame.ClosedEye, 56),
                Show(EyeDoorObjectFrame.HalfOpenEye, 4),
                Show(EyeDoorObjectFrame.OpenSolidEye, 4),
            ],
            // OpeningFlash: the clear-and-cap flash the destruction repeats.
            [EyeDoorSegment.OpeningFlash] =
            [
                Show(EyeDoorObjectFrame.OpeningClear, 3),
                Show(EyeDoorObjectFrame.BlueCap, 4),
            ],
        });

    /// <summary>
    /// The lid part's beat tables, by segment: its resting, swelling and
    /// swollen poses.
    /// </summary>
    internal static AnimationSegments<EyeDoorPartSegment, EyeDoorPartPose, NoAnimationCue> PartSegments { get; } = new(
        new Dictionary<EyeDoorPartSegment, AnimationBeat<EyeDoorPartPose, NoAnimationCue>[]>
        {
            // Still: the resting pose.
            [EyeDoorPartSegment.Still] = [Pose(EyeDoorPartPose.Resting, 8)],
            // LeftPulse: every pose held 8 updates.
            [EyeDoorPartSegment.LeftPulse] = PulseBeats(8),
            // RightPulse: every pose held 6 updates.
            [EyeDoorPartSegment.RightPulse] = PulseBeats(6),
        });

    /// <summary>The lid part at rest, played once.</summary>
    internal static Animation<EyeDoorPartSegment> Still { get; } = Once(EyeDoorPartSegment.Still);
    /// <summary>The closed eye, played once.</summary>
    internal static Animation<EyeDoorSegment> Closed { get; } = Once(EyeDoorSegment.Closed);

    /// <summary>The wake: the half-open eye, played once.</summary>
    internal static Animation<EyeDoorSegment> Opening { get; } = Once(EyeDoorSegment.Opening);

    /// <summary>The watch: the shoot-and-hold choreography, played once.</summary>
    internal static Animation<EyeDoorSegment> Watching { get; } = Once(EyeDoorSegment.Watching);

    /// <summary>The blink: the closed eye, played once.</summary>
    internal static Animation<EyeDoorSegment> Blinking { get; } = Once(EyeDoorSegment.Blinking);

    /// <summary>The wounded reaction, played once.</summary>
    internal static Animation<EyeDoorSegment> Flinching { get; } = Once(EyeDoorSegment.Flinching);

    /// <summary>
    /// The destruction: the opening flash repeated <see cref="OpeningFlashes"/>
    /// times, played once.
    /// </summary>
    internal static Animation<EyeDoorSegment> Destroyed { get; } = new(
        [Segments.Repeated(EyeDoorSegment.OpeningFlash, OpeningFlashes)], AnimationEnd.Stops);

    /// <summary>The lid part's pulse, by the door's orientation.</summary>
    internal static IReadOnlyDictionary<EyeDoorOrientation, Animation<EyeDoorPartSegment>> Pulse { get; } =
        new Dictionary<EyeDoorOrientation, Animation<EyeDoorPartSegment>>
        {
            [EyeDoorOrientation.Left] = Once(EyeDoorPartSegment.LeftPulse),
            [EyeDoorOrientation.Right] = Once(EyeDoorPartSegment.RightPulse),
        };

    /// <summary>
    /// Builds on Segments, so every property that calls this must stay declared after Segments:
    /// static initializers run in textual order, and moving one above would read a null table. The
    /// result plays the whole segment once and stops rather than looping.
    /// </summary>
    private static Animation<EyeDoorSegment> Once(EyeDoorSegment segment) => new(
        [Segments.Whole(segment)], AnimationEnd.Stops);

    /// <summary>
    /// Same as the eye overload but over PartSegments, which must likewise be declared before Still
    /// and Pulse. The compiler picks the overload by the segment's enum type.
    /// </summary>
    private static Animation<EyeDoorPartSegment> Once(EyeDoorPartSegment segment) => new(
        [PartSegments.Whole(segment)], AnimationEnd.Stops);

    /// <summary>
    /// A part frame beat holding the pose for the given number of updates. Part tables carry no
    /// events, hence NoAnimationCue.
    /// </summary>
    private static AnimationBeat<EyeDoorPartPose, NoAnimationCue> Pose(EyeDoorPartPose pose, int updates) =>
        new AnimationBeat<EyeDoorPartPose, NoAnimationCue>.Frame(pose, updates);

    /// <summary>
    /// One swell cycle of four beats, each held poseUpdates: the left pulse (8) lasts 32 updates
    /// and the right (6) lasts 24. Played once, it ends on Swelling, not Resting.
    /// </summary>
    private static AnimationBeat<EyeDoorPartPose, NoAnimationCue>[] PulseBeats(int poseUpdates) =>
    [
        Pose(EyeDoorPartPose.Resting, poseUpdates),
        Pose(EyeDoorPartPose.Swelling, poseUpdates),
        Pose(EyeDoorPartPose.Swollen, poseUpdates),
        Pose(EyeDoorPartPose.Swelling, poseUpdates),
    ];

    /// <summary>
    /// An eye frame beat held for the given number of updates; holds add up per segment, so
    /// Watching lasts 64+32+32+64+6+96+6 = 300 updates, Flinching 88, and Destroyed (3+4)×10 = 70.
    /// </summary>
    private static AnimationBeat<EyeDoorObjectFrame, EyeDoorAction> Show(EyeDoorObjectFrame frame, int updates) =>
        new AnimationBeat<EyeDoorObjectFrame, EyeDoorAction>.Frame(frame, updates);

    /// <summary>
    /// An event beat takes no hold count; it fires at its place in the table, after the frame
    /// before it and ahead of the next, so moving it shifts when the shot, smoke or sweat appears.
    /// </summary>
    private static AnimationBeat<EyeDoorObjectFrame, EyeDoorAction> Act(EyeDoorAction action) =>
        new AnimationBeat<EyeDoorObjectFrame, EyeDoorAction>.Event(action);
}
