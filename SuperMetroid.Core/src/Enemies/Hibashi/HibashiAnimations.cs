using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Hibashi;

/// <summary>
/// The Hibashi's animation data, defined once and read everywhere: the hitbox never animates (one held
/// frame), the flame plays its whole rise-and-die episode in order, and a new activation starts either
/// animation fresh with no state to carry over.
/// </summary>
[StateGraphCatalog(ThawOrder = Order.References)]
internal static partial class HibashiAnimations
{
    /// <summary>
    /// Rise per eruption step, multiplied by the step's ordinal: the first step reports 5, the
    /// second 10 and the fourth 20.
    /// </summary>
    private const int EruptionRise = 5;

    // The eruption's pictures in order, each with how many updates it stays on screen.
    private static readonly HibashiEruptionPicture[] EruptionPictures =
    {
        new(EnemyFrameId.HibashiEmber, 2),
        new(EnemyFrameId.HibashiFlameBursting, 2),
        new(EnemyFrameId.HibashiFlameSparking, 2),
        new(EnemyFrameId.HibashiFlameSpitting, 2),
        new(EnemyFrameId.HibashiFlameChurning, 1),
        new(EnemyFrameId.HibashiFlameClimbing, 1),
        new(EnemyFrameId.HibashiFlameSplashing, 1),
        new(EnemyFrameId.HibashiFlameSpraying, 1),
        new(EnemyFrameId.HibashiFlameSwirling, 2),
        new(EnemyFrameId.HibashiFlameLifting, 2),
        new(EnemyFrameId.HibashiFlameTrailing, 2),
        new(EnemyFrameId.HibashiFlameStreaming, 2),
        new(EnemyFrameId.HibashiFlameFlaring, 2),
        new(EnemyFrameId.HibashiFlameSoaring, 2),
        new(EnemyFrameId.HibashiFlameReaching, 2),
        new(EnemyFrameId.HibashiFlameFullHeight, 2),
        new(EnemyFrameId.HibashiFlameFullHeightSparking, 4),
        new(EnemyFrameId.HibashiFlameFullHeightCharring, 4),
        new(EnemyFrameId.HibashiFlameFullHeightGuttering, 4),
        new(EnemyFrameId.HibashiFlameTopBreakingUp, 4),
        new(EnemyFrameId.HibashiFlameTopScattering, 4),
        new(EnemyFrameId.HibashiFlameTopThinning, 4),
        new(EnemyFrameId.HibashiFlameTopVanishing, 4),
    };

    // One constant half-height for the first eighteen steps, then four narrowing ones.
    private static readonly int[] EruptionHalfHeights =
        DefinitionRun.Repeated(24, 18)
            .Append(20).Append(16).Append(12).Append(8)
            .ToArray();

    /// <summary>
    /// Must stay below EruptionPictures and EruptionHalfHeights. Static initializers run in textual
    /// order, and Eruption reads both arrays while this is built, so moving it up would find them
    /// null. StartingAt reads this in turn.
    /// </summary>
    internal static AnimationSegments<HibashiSegment, EnemyFrameId, HibashiCue> Segments { get; } = new(
        new Dictionary<HibashiSegment, AnimationBeat<EnemyFrameId, HibashiCue>[]>
        {
            [HibashiSegment.Flame] = Eruption,
            [HibashiSegment.Hitbox] = new[] { Hold(EnemyFrameId.HibashiEmber) },
        });

    // Every action the Hibashi's AI can start, each beginning its animation fresh.
    internal static Dictionary<HibashiSegment, Animation<HibashiSegment>> StartingAt { get; } =
        new()
        {
            [HibashiSegment.Flame] = new Animation<HibashiSegment>([Segments.Whole(HibashiSegment.Flame)], AnimationEnd.Holds),
            [HibashiSegment.Hitbox] = new Animation<HibashiSegment>([Segments.Whole(HibashiSegment.Hitbox)], AnimationEnd.Holds),
        };

    /// <summary>
    /// Returns the same shared instance on every call. A segment that is absent from StartingAt
    /// throws KeyNotFoundException.
    /// </summary>
    internal static Animation<HibashiSegment> StartingWith(HibashiSegment segment) => StartingAt[segment];

    /// <summary>
    /// Rebuilt on every read, though only Segments reads it. EruptionHalfHeights must have fewer
    /// entries than EruptionPictures. Step n shows picture n, and the last picture closes the
    /// episode without a step of its own, so a longer height list would index past the pictures.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HibashiCue>[] Eruption =>
        [
            Cue(new HibashiCue.Signal(HibashiCueKind.PlayEruptionSound)),
            // Each picture in turn, followed by its eruption step; the first restores the width, the rest keep it.
            Show(EruptionPictures[0].Picture, EruptionPictures[0].Updates),
            Cue(new HibashiCue.EruptionStep(new HibashiEruptionStep(EruptionRise, EruptionHalfHeights[0], HibashiStepWidth.Restored))),
            .. Enumerable.Range(1, EruptionHalfHeights.Length - 1).SelectMany(
                step => new[]
                {
                    Show(EruptionPictures[step].Picture, EruptionPictures[step].Updates),
                    Cue(new HibashiCue.EruptionStep(new HibashiEruptionStep(EruptionRise * (step + 1),
                        EruptionHalfHeights[step], HibashiStepWidth.Kept))),
                }),
            // The last picture, then the activity ends.
            Show(EruptionPictures[^1].Picture, EruptionPictures[^1].Updates),
            Cue(new HibashiCue.Signal(HibashiCueKind.FinishActivity)),
        ];

    private static AnimationBeat<EnemyFrameId, HibashiCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, HibashiCue>.Frame(frame, duration);
    /// <summary>
    /// A held frame carries no duration, so the hitbox segment never advances past it.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HibashiCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, HibashiCue>.HeldFrame(frame);
    private static AnimationBeat<EnemyFrameId, HibashiCue> Cue(HibashiCue cue) =>
        new AnimationBeat<EnemyFrameId, HibashiCue>.Event(cue);
}
