/*
 * Holds the baby metroid's animation data as two static tables and a way to start playback from
 * them. Segments maps each segment to its beats: timed frames, a cue event, and pulse sequences
 * built by BabyMetroidPulses. StartingAt composes those segments into whole animations, and
 * Starting turns one of those into a playback placed at its start. The __StateRegister method
 * describes the enums and generic types involved, then catalogues both tables for the state graph.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The baby metroid's frame timing, by animation segment.
/// </summary>
internal static partial class BabyMetroidAnimations
{
    /// <summary>
    /// Passed as all four Pulse arguments of the Remorse segment, so its pulse never varies, unlike
    /// the changing values in RemorseQuickening.
    /// </summary>
    private const int RemorseCalmPose = 10;
    /// <summary>
    /// Repeat count for the Remorse segment, so each Remorse loop plays two calm pulses before the
    /// quickening part.
    /// </summary>
    private const int RemorseCalmPulses = 2;

    /// <summary>
    /// FinishDraining holds WideOpen for 128 and then HalfOpen for 16, which is 144 in total.
    /// RemorseQuickening first raises the MaybeRemorseCry cue, then runs three pulses whose values
    /// fall from 6 to 2 and climb back to 9.
    /// </summary>
    internal static AnimationSegments<BabyMetroidSegment, BabyMetroidFrame, BabyMetroidCue> Segments { get; } =
        new(new Dictionary<BabyMetroidSegment, AnimationBeat<BabyMetroidFrame, BabyMetroidCue>[]>
        {
            [BabyMetroidSegment.FinishDraining] =
            [
                new AnimationBeat<BabyMetroidFrame, BabyMetroidCue>.Frame(BabyMetroidFrame.WideOpen, Duration: 128),
                new AnimationBeat<BabyMetroidFrame, BabyMetroidCue>.Frame(BabyMetroidFrame.HalfOpen, Duration: 16),
            ],
            [BabyMetroidSegment.Normal] = BabyMetroidPulses.Calm<BabyMetroidCue>(),
            [BabyMetroidSegment.LatchedOn] = BabyMetroidPulses.Draining<BabyMetroidCue>(),
            [BabyMetroidSegment.Remorse] = BabyMetroidPulses.Pulse<BabyMetroidCue>(RemorseCalmPose, RemorseCalmPose, RemorseCalmPose, RemorseCalmPose),
            [BabyMetroidSegment.RemorseQuickening] =
            [
                new AnimationBeat<BabyMetroidFrame, BabyMetroidCue>.Event(BabyMetroidCue.MaybeRemorseCry),
                .. BabyMetroidPulses.Pulse<BabyMetroidCue>(6, 5, 4, 3),
                .. BabyMetroidPulses.Pulse<BabyMetroidCue>(2, 3, 4, 5),
                .. BabyMetroidPulses.Pulse<BabyMetroidCue>(6, 7, 8, 9),
            ],
        });

    /// <summary>
    /// RemorseQuickening has no entry here, so Starting(RemorseQuickening) throws
    /// KeyNotFoundException. The Remorse loop plays Remorse twice and then the whole quickening
    /// segment.
    /// </summary>
    internal static IReadOnlyDictionary<BabyMetroidSegment, Animation<BabyMetroidSegment>> StartingAt { get; } =
        new Dictionary<BabyMetroidSegment, Animation<BabyMetroidSegment>>
        {
            [BabyMetroidSegment.FinishDraining] = Animation<BabyMetroidSegment>.LeadingInto(
                [Segments.Whole(BabyMetroidSegment.FinishDraining)],
                [Segments.Whole(BabyMetroidSegment.Normal)]),
            [BabyMetroidSegment.Normal] = Animation<BabyMetroidSegment>.Looping(
            [
                Segments.Whole(BabyMetroidSegment.Normal),
            ]),
            [BabyMetroidSegment.LatchedOn] = Animation<BabyMetroidSegment>.Looping(
            [
                Segments.Whole(BabyMetroidSegment.LatchedOn),
            ]),
            [BabyMetroidSegment.Remorse] = Animation<BabyMetroidSegment>.Looping(
            [
                Segments.Repeated(BabyMetroidSegment.Remorse, RemorseCalmPulses),
                Segments.Whole(BabyMetroidSegment.RemorseQuickening),
            ]),
        };

    /// <summary>
    /// Static initializers run in textual order, so Mark runs only after Segments and StartingAt
    /// have been built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(BabyMetroidAnimations));

    /// <summary>
    /// Each call returns a new playback object at AnimationPlace.StartOfAnimation for the looked-up
    /// animation.
    /// </summary>
    internal static AnimationPlayback<BabyMetroidSegment> Starting(BabyMetroidSegment segment) =>
        new(StartingAt[segment], AnimationPlace.StartOfAnimation);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing is registered and the method returns at once.
        if (!__registry.Begin(typeof(BabyMetroidAnimations)))
        {
            return;
        }

        __registry.Name(typeof(BabyMetroidAnimations), new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAnimations", []));
        __registry.Enum<BabyMetroidSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSegment", []), false);
        __registry.Enum<BabyMetroidFrame>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFrame", []), false);
        __registry.Enum<BabyMetroidCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCue", []), false);
        AnimationSegments<BabyMetroidSegment, BabyMetroidFrame, BabyMetroidCue>.__StateRegister(__registry);
        Animation<BabyMetroidSegment>.__StateRegister(__registry);
        __registry.Map<BabyMetroidSegment, Animation<BabyMetroidSegment>>();
        __registry.Enum<BabyMetroidSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSegment", []), false);
        __registry.Enum<BabyMetroidFrame>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFrame", []), false);
        __registry.Enum<BabyMetroidCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCue", []), false);
        AnimationSegments<BabyMetroidSegment, BabyMetroidFrame, BabyMetroidCue>.__StateRegister(__registry);
        Animation<BabyMetroidSegment>.__StateRegister(__registry);
        __registry.Map<BabyMetroidSegment, Animation<BabyMetroidSegment>>();
        // The catalogue members are lambdas, so Segments and StartingAt are read only when the
        // catalogue asks for them.
        __registry.Catalog(
            typeof(BabyMetroidAnimations),
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAnimations", []),
            [
                new StateGraphCatalogMember("Segments", () => Segments),
                new StateGraphCatalogMember("StartingAt", () => StartingAt),
            ]);
    }
}
