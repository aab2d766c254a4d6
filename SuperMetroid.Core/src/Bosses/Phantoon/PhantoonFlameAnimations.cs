/*
 * Defines every Phantoon flame animation as data: a table of named segments built from timed
 * frame, hidden and cue beats, and a table of the sequences a flame can start with. Several
 * starting sequences chain segments, so a flame rests or splashes, then dies, then reaches a
 * Delete or SpawnDrop cue that its owner handles. The small builders at the end keep beat
 * construction uniform across both tables.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal static partial class PhantoonFlameAnimations
{
    /// <summary>
    /// How many times each falling blink segment plays before the falling loop moves on to the next
    /// pose.
    /// </summary>
    private const int FallingRepeatCount = 4;

    /// <summary>
    /// Beat lists keyed by segment. Burning cycles three frames of duration 5, a cycle 15 long.
    /// Delete and Drop hold only a Cue beat, so they show no frame and just raise that cue.
    /// </summary>
    internal static HidingUnpausedAnimationSegments<PhantoonFlameSegment, EnemyProjectileFrameId, PhantoonFlameCue> Segments { get; } = new(
        new Dictionary<PhantoonFlameSegment, IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, PhantoonFlameCue>[]>
        {
            [PhantoonFlameSegment.Burning] =
            [
                Show(EnemyProjectileFrameId.PhantoonFlameRingedEye, 5), Show(EnemyProjectileFrameId.PhantoonFlameBrightEye, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameFlickering, 5)
            ],

            [PhantoonFlameSegment.CasualHitGround] =
            [
                Show(EnemyProjectileFrameId.PhantoonFlameSplashed, 1)
            ],

            [PhantoonFlameSegment.CasualResting] =
            [
                Show(EnemyProjectileFrameId.PhantoonFlameSwelling, 5), Show(EnemyProjectileFrameId.PhantoonFlameLeaning, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameResting, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameRestingSwaying, 5), Show(EnemyProjectileFrameId.PhantoonFlameRestingLow, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameResting, 5)
            ],

            [PhantoonFlameSegment.Dying] =
            [
                Show(EnemyProjectileFrameId.PhantoonFlameDying, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameGuttering, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameWisps, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameLastWisp, 5)
            ],

            [PhantoonFlameSegment.RainImpact] =
            [
                Show(EnemyProjectileFrameId.PhantoonFlameSplashed, 8)
            ],

            [PhantoonFlameSegment.CasualFallingKindling] = Flicker(EnemyProjectileFrameId.PhantoonFlameKindling),
            [PhantoonFlameSegment.CasualFallingTeardrop] = Flicker(EnemyProjectileFrameId.PhantoonFlameTeardrop),
            [PhantoonFlameSegment.CasualFallingSputtering] = Flicker(EnemyProjectileFrameId.PhantoonFlameSputtering),
            [PhantoonFlameSegment.StartingFlame] =
            [
                Show(EnemyProjectileFrameId.PhantoonFlameKindling, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameTeardrop, 5),
                Show(EnemyProjectileFrameId.PhantoonFlameSputtering, 5)
            ],
            [PhantoonFlameSegment.Delete] =
            [
                Cue(PhantoonFlameCue.Delete)
            ],

            [PhantoonFlameSegment.Drop] =
            [
                Cue(PhantoonFlameCue.SpawnDrop)
            ]
        });

    /// <summary>
    /// Sequences a flame may begin with. Looping ones repeat; the Holds ones run their chain once.
    /// For example, Dying plays four frames of duration 5 (20 in all), then the SpawnDrop cue, then
    /// the Delete cue. CasualFallingTeardrop, CasualFallingSputtering and Drop have no entry here
    /// and are used only inside other sequences.
    /// </summary>
    internal static IReadOnlyDictionary<PhantoonFlameSegment, Animation<PhantoonFlameSegment>> StartingAt { get; } = new Dictionary<PhantoonFlameSegment, Animation<PhantoonFlameSegment>>
    {
        [PhantoonFlameSegment.Burning] = Animation<PhantoonFlameSegment>.Looping(new[] { Segments.Whole(PhantoonFlameSegment.Burning) }),
        [PhantoonFlameSegment.CasualHitGround] = new Animation<PhantoonFlameSegment>(
            new[] { Segments.Whole(PhantoonFlameSegment.CasualHitGround) }, AnimationEnd.Holds),
        [PhantoonFlameSegment.CasualResting] = new Animation<PhantoonFlameSegment>(
            new[] { Segments.Whole(PhantoonFlameSegment.CasualResting), Segments.Whole(PhantoonFlameSegment.Dying), Segments.Whole(PhantoonFlameSegment.Delete) },
            AnimationEnd.Holds),
        [PhantoonFlameSegment.Dying] = new Animation<PhantoonFlameSegment>(
            new[] { Segments.Whole(PhantoonFlameSegment.Dying), Segments.Whole(PhantoonFlameSegment.Drop), Segments.Whole(PhantoonFlameSegment.Delete) },
            AnimationEnd.Holds),
        [PhantoonFlameSegment.RainImpact] = new Animation<PhantoonFlameSegment>(
            new[] { Segments.Whole(PhantoonFlameSegment.RainImpact), Segments.Whole(PhantoonFlameSegment.Dying), Segments.Whole(PhantoonFlameSegment.Delete) },
            AnimationEnd.Holds),
        [PhantoonFlameSegment.CasualFallingKindling] = Animation<PhantoonFlameSegment>.Looping(new[]
        {
            Segments.Repeated(PhantoonFlameSegment.CasualFallingKindling, FallingRepeatCount), Segments.Repeated(PhantoonFlameSegment.CasualFallingTeardrop, FallingRepeatCount),
            Segments.Repeated(PhantoonFlameSegment.CasualFallingSputtering, FallingRepeatCount)
        }),
        [PhantoonFlameSegment.StartingFlame] = Animation<PhantoonFlameSegment>.Looping(new[] { Segments.Whole(PhantoonFlameSegment.StartingFlame) }),
        [PhantoonFlameSegment.Delete] = new Animation<PhantoonFlameSegment>(new[] { Segments.Whole(PhantoonFlameSegment.Delete) }, AnimationEnd.Holds)
    };

    /// <summary>
    /// Uses the dictionary indexer, so a segment with no entry in StartingAt throws
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<PhantoonFlameSegment> StartingWith(PhantoonFlameSegment segment) => StartingAt[segment];

    /// <summary>
    /// Shows the pose for one unit and then hides it for one unit, which makes the flame blink. In
    /// the falling loop, each pose's blink plays FallingRepeatCount times before the next pose.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, PhantoonFlameCue>[] Flicker(EnemyProjectileFrameId pose) =>
    [
        Show(pose, 1), Hide(1)
    ];

    /// <summary>
    /// The builders return the shared beat types, so frame, hidden and cue beats can sit together
    /// in one segment array.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, PhantoonFlameCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, PhantoonFlameCue>.Frame(frame, duration);
    private static AnimationHiddenBeat<EnemyProjectileFrameId, PhantoonFlameCue> Hide(int duration) => new(duration);
    /// <summary>
    /// Takes no duration argument; the cue reaches the owner through the cue runner built in
    /// PhantoonFlameAnimation.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, PhantoonFlameCue>.Unpaused Cue(PhantoonFlameCue cue) => new AnimationBeat<EnemyProjectileFrameId, PhantoonFlameCue>.Event(cue);
}
