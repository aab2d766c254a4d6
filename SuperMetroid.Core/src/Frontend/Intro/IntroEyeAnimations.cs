/*
 * Describes the intro eye as timed frame beats grouped into two named segments, and builds from
 * them the animations the intro starts from. Blinking repeats a cycle of open, half-open and
 * closed frames. The final-page segment closes the eye and ends on a held deadpan frame.
 * StartingAt is built from Segments, so it has to stay below it, because static initializers run
 * in textual order. StartingWith looks up that table. __StateRegister describes the enums, the
 * animation types and both properties to a state-graph registry.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>The intro eye's beats: named animation segments and the where-to-enter table.</summary>
internal static partial class IntroEyeAnimations
{
    /// <summary>
    /// The eye's beats, named for the thing that happens on screen.
    /// </summary>
    internal static AnimationSegments<IntroEyeSegment, IntroEyeFrame, NoAnimationCue> Segments { get; } = new(
        new Dictionary<IntroEyeSegment, AnimationBeat<IntroEyeFrame, NoAnimationCue>[]>
        {
            // The idle blink: stay open (128), blink (10 10 10), stay open (80), blink (8 8 8).
            [IntroEyeSegment.Blinking] =
            [
                Show(IntroEyeFrame.Open, 128), Show(IntroEyeFrame.HalfOpen, 10), Show(IntroEyeFrame.Closed, 10), Show(IntroEyeFrame.HalfOpen, 10),
                Show(IntroEyeFrame.Open, 80), Show(IntroEyeFrame.HalfOpen, 8), Show(IntroEyeFrame.Closed, 8), Show(IntroEyeFrame.HalfOpen, 8),
            ],

            // Final page: closes, half-opens, then holds the deadpan frame.
            [IntroEyeSegment.FinalPageClosing] =
            [
                Show(IntroEyeFrame.Closed, 64),
                Show(IntroEyeFrame.HalfOpen, 8),
                new AnimationBeat<IntroEyeFrame, NoAnimationCue>.HeldFrame(IntroEyeFrame.Deadpan),
            ],
        });

    /// <summary>Where each eye animation enters, named for when it applies.</summary>
    internal static IReadOnlyDictionary<IntroEyeSegment, Animation<IntroEyeSegment>> StartingAt { get; } = new Dictionary<IntroEyeSegment, Animation<IntroEyeSegment>>
    {
        // Idle blinking loops.
        [IntroEyeSegment.Blinking] = Animation<IntroEyeSegment>.Looping([Segments.Whole(IntroEyeSegment.Blinking)]),

        // The eye closes and holds on the last frame.
        [IntroEyeSegment.FinalPageClosing] = new Animation<IntroEyeSegment>(
            [Segments.Whole(IntroEyeSegment.FinalPageClosing)], AnimationEnd.Holds),
    };

    /// <summary>
    /// Static initializers run in textual order, so Segments and StartingAt already exist when Mark
    /// is handed this type.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(IntroEyeAnimations));

    /// <summary>
    /// Reads the StartingAt table directly, so a segment with no entry throws KeyNotFoundException
    /// rather than falling back to another animation.
    /// </summary>
    internal static Animation<IntroEyeSegment> StartingWith(IntroEyeSegment segment)
    {
        return StartingAt[segment];
    }

    /// <summary>
    /// Builds a plain timed frame beat. The duration is passed through unchecked, and the blink
    /// cycle's beats add up to 128 + 10 + 10 + 10 + 80 + 8 + 8 + 8 = 262 per loop.
    /// </summary>
    private static AnimationBeat<IntroEyeFrame, NoAnimationCue> Show(IntroEyeFrame frame, int duration)
    {
        return new AnimationBeat<IntroEyeFrame, NoAnimationCue>.Frame(frame, duration);
    }

    /// <summary>
    /// Stops at once when Begin reports the type as already begun. Otherwise it names the type,
    /// describes the enums and generic animation types, and then catalogs the two properties
    /// through lambdas that read them only when invoked.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(IntroEyeAnimations))) return;
        __registry.Name(typeof(IntroEyeAnimations), new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeAnimations", []));
        __registry.Enum<IntroEyeSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeSegment", []), false);
        __registry.Enum<IntroEyeFrame>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeFrame", []), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", []), false);
        AnimationSegments<IntroEyeSegment, IntroEyeFrame, NoAnimationCue>.__StateRegister(__registry);
        Animation<IntroEyeSegment>.__StateRegister(__registry);
        __registry.Map<IntroEyeSegment, Animation<IntroEyeSegment>>();
        __registry.Enum<IntroEyeSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeSegment", []), false);
        __registry.Enum<IntroEyeFrame>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeFrame", []), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", []), false);
        AnimationSegments<IntroEyeSegment, IntroEyeFrame, NoAnimationCue>.__StateRegister(__registry);
        Animation<IntroEyeSegment>.__StateRegister(__registry);
        __registry.Map<IntroEyeSegment, Animation<IntroEyeSegment>>();
        __registry.Catalog(
            typeof(IntroEyeAnimations),
            new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeAnimations", []),
            [
                new StateGraphCatalogMember("Segments", () => Segments),
                new StateGraphCatalogMember("StartingAt", () => StartingAt),
            ]);
    }
}
