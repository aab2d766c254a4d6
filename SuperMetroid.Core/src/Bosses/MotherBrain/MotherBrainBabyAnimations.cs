/*
 * Defines the baby Metroid's animation during the Mother Brain fight. Each segment is mapped to
 * its beats, and each is wrapped in an animation that starts at that segment: the idle and
 * draining pulses loop, and the fatal-blow pose holds. Starting hands out playback from the
 * beginning of one of these.
 */
using SuperMetroid.Core.Animation;
using static SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabySegment;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainBabyAnimations
{
    /// <summary>
    /// The fatal-blow segment is a single WideOpen frame lasting 128, unlike the two pulse
    /// segments, whose beats come from shared baby Metroid pulse builders.
    /// </summary>
    internal static AnimationSegments<
        MotherBrainBabySegment, BabyMetroidFrame, NoAnimationCue> Segments { get; } = new(
            new Dictionary<
                MotherBrainBabySegment,
                AnimationBeat<BabyMetroidFrame, NoAnimationCue>[]>
            {
                [IdlePulse] = BabyMetroidPulses.Calm<NoAnimationCue>(),
                [DrainingMotherBrain] = BabyMetroidPulses.Draining<NoAnimationCue>(),
                [TakingFatalBlow] =
                [
                    new AnimationBeat<BabyMetroidFrame, NoAnimationCue>.Frame(
                        BabyMetroidFrame.WideOpen,
                        128)
                ]
            });

    /// <summary>
    /// This must stay declared below Segments, because its initializer calls Segments.Whole and
    /// static initializers in one file run in textual order.
    /// </summary>
    internal static IReadOnlyDictionary<
        MotherBrainBabySegment, Animation<MotherBrainBabySegment>> StartingAt { get; } =
        new Dictionary<MotherBrainBabySegment, Animation<MotherBrainBabySegment>>
        {
            [IdlePulse] = Animation<MotherBrainBabySegment>.Looping(
                [Segments.Whole(IdlePulse)]),
            [DrainingMotherBrain] = Animation<MotherBrainBabySegment>.Looping(
                [Segments.Whole(DrainingMotherBrain)]),
            [TakingFatalBlow] = new Animation<MotherBrainBabySegment>(
                [Segments.Whole(TakingFatalBlow)],
                AnimationEnd.Holds)
        };

    /// <summary>
    /// A segment with no entry in StartingAt makes the dictionary indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal static AnimationPlayback<MotherBrainBabySegment> Starting(
        MotherBrainBabySegment segment) =>
        new(StartingAt[segment], AnimationPlace.StartOfAnimation);
}
