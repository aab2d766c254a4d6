/*
 * Defines the Magdollite glow as animation data and registers it with the state graph. Show turns
 * each colour of Cycle into an 8-frame beat, Segments maps the single Glowing segment to those
 * four beats, and Glowing loops that whole segment. Static initializers run in textual order, so
 * Cycle is built before Segments and Segments before Glowing. __StateRegister names the class and
 * the types it uses, the Show method and the three public members.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
/// The eye/tooth glow authored as data: the four glow colours looped, each held for 8 frames.
/// </summary>
internal static partial class MagdolliteGlowAnimations
{
    /// <summary>The loop order: brightest → darkest → second-darkest → second-brightest.</summary>
    internal static IReadOnlyList<MagdolliteGlow> Cycle { get; } =
    [
        MagdolliteGlow.OnBrightestColour,
        MagdolliteGlow.OnDarkestColour,
        MagdolliteGlow.OnSecondDarkestColour,
        MagdolliteGlow.OnSecondBrightestColour,
    ];

    /// <summary>
    /// Each colour becomes one Frame beat held for 8 frames, so one pass over the four colours
    /// lasts 32 frames.
    /// </summary>
    private static AnimationBeat<MagdolliteGlow, NoAnimationCue> Show(MagdolliteGlow frame) => new AnimationBeat<MagdolliteGlow, NoAnimationCue>.Frame(frame, 8);

    /// <summary>
    /// Reads Cycle while initializing, so Cycle must stay declared above this property.
    /// </summary>
    internal static AnimationSegments<MagdolliteGlowSegment, MagdolliteGlow, NoAnimationCue> Segments { get; } = new(new Dictionary<MagdolliteGlowSegment, AnimationBeat<MagdolliteGlow, NoAnimationCue>[]>
    {
        [MagdolliteGlowSegment.Glowing] = [.. Cycle.Select(Show)],
    });

    /// <summary>
    /// Plays the whole Glowing segment on repeat, for example frames 0 to 7 brightest, 8 to 15
    /// darkest, 16 to 23 second-darkest and 24 to 31 second-brightest, then back to brightest.
    /// </summary>
    internal static Animation<MagdolliteGlowSegment> Glowing { get; }
        = Animation<MagdolliteGlowSegment>.Looping([Segments.Whole(MagdolliteGlowSegment.Glowing)]);

    /// <summary>
    /// Evaluated as part of the static initialization, which records this type with the catalog
    /// initializations.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MagdolliteGlowAnimations));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, registration for this type stops here and nothing further is
        // recorded.
        if (!__registry.Begin(typeof(MagdolliteGlowAnimations)))
            return;
        __registry.Name(typeof(MagdolliteGlowAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowAnimations"));
        __registry.Enum<MagdolliteGlow>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlow"));
        __registry.Sequence<MagdolliteGlow>();
        __registry.Enum<MagdolliteGlowSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowSegment"));
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
        AnimationSegments<MagdolliteGlowSegment, MagdolliteGlow, NoAnimationCue>.__StateRegister(__registry);
        Animation<MagdolliteGlowSegment>.__StateRegister(__registry);
        // Show is static, so the resolver hands it back only for a null target and returns null
        // for any instance.
        __registry.Method<Func<MagdolliteGlow, AnimationBeat<MagdolliteGlow, NoAnimationCue>>>(
            "SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowAnimations::Show(SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlow)",
            __target => __target != null ? null : Show);
        __registry.Enum<MagdolliteGlow>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlow"));
        __registry.Sequence<MagdolliteGlow>();
        __registry.Enum<MagdolliteGlowSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowSegment"));
        Animation<MagdolliteGlowSegment>.__StateRegister(__registry);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
        AnimationSegments<MagdolliteGlowSegment, MagdolliteGlow, NoAnimationCue>.__StateRegister(__registry);
        // The lambdas read each property when called rather than capturing a copy at registration.
        __registry.Catalog(
            typeof(MagdolliteGlowAnimations),
            new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteGlowAnimations"),
            new StateGraphCatalogMember("Cycle", () => Cycle),
            new StateGraphCatalogMember("Glowing", () => Glowing),
            new StateGraphCatalogMember("Segments", () => Segments));
    }
}
