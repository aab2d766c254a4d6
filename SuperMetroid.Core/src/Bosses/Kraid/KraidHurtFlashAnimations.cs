/*
 * Builds one shared hurt-flash script for Kraid and hands out players for it. Segments maps each
 * named segment to its beats, Flash and Rest each wrap one whole segment and hold at its end, and
 * Starting and Resting create players over them. __StateRegister describes the type and its
 * generic animation types to a state-graph registry and catalogs the three static members.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Kraid's hurt-flash as a ready player: the flashing segment alternates hurt and band
/// colours and then holds on the band colours; the settled segment only holds the band
/// colours. One spec serves every limb and cycle.
/// </summary>
internal static partial class KraidHurtFlashAnimations
{
    /// <summary>
    /// The named segments. <see cref="KraidHurtFlashSegment.Flashing"/> is three short ticks
    /// of hurt colours between band colours, then holds on the band colours until the player
    /// is restarted.
    /// </summary>
    internal static AnimationSegments<KraidHurtFlashSegment, KraidHurtFlashShade, NoAnimationCue> Segments { get; } = new(
        new Dictionary<KraidHurtFlashSegment, AnimationBeat<KraidHurtFlashShade, NoAnimationCue>[]>
        {
            [KraidHurtFlashSegment.Flashing] =
            [
                Show(KraidHurtFlashShade.HurtColours),
                Show(KraidHurtFlashShade.BandColours),
                Show(KraidHurtFlashShade.HurtColours),
                Show(KraidHurtFlashShade.BandColours),
                Show(KraidHurtFlashShade.HurtColours),
                new AnimationBeat<KraidHurtFlashShade, NoAnimationCue>.HeldFrame(KraidHurtFlashShade.BandColours),
            ],
            [KraidHurtFlashSegment.Settled] =
            [
                new AnimationBeat<KraidHurtFlashShade, NoAnimationCue>.HeldFrame(KraidHurtFlashShade.BandColours),
            ],
        });

    /// <summary>
    /// Covers the whole Flashing segment, so a flash runs Hurt, Band, Hurt, Band, Hurt and then
    /// stops on the held band frame, where AnimationEnd.Holds keeps it.
    /// </summary>
    internal static Animation<KraidHurtFlashSegment> Flash { get; } =
        new([Segments.Whole(KraidHurtFlashSegment.Flashing)], AnimationEnd.Holds);

    /// <summary>
    /// Same shape as Flash over the one-beat Settled segment, so a player on Rest shows only band
    /// colours.
    /// </summary>
    internal static Animation<KraidHurtFlashSegment> Rest { get; } =
        new([Segments.Whole(KraidHurtFlashSegment.Settled)], AnimationEnd.Holds);

    /// <summary>
    /// Static initializers run in textual order, so this mark happens only after Segments, Flash
    /// and Rest exist.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(KraidHurtFlashAnimations));

    /// <summary>
    /// Computed on each call rather than stored; it builds the player through StartingAfter,
    /// passing 2.
    /// </summary>
    internal static AnimationPlayer<KraidHurtFlashSegment, KraidHurtFlashShade, NoAnimationCue> Starting() =>
        AnimationPlayer<KraidHurtFlashSegment, KraidHurtFlashShade, NoAnimationCue>.StartingAfter(Segments, Flash, 2);

    internal static AnimationPlayer<KraidHurtFlashSegment, KraidHurtFlashShade, NoAnimationCue> Resting() =>
        AnimationPlayer<KraidHurtFlashSegment, KraidHurtFlashShade, NoAnimationCue>.StartShowing(Segments, Rest);

    /// <summary>
    /// Every flashing beat goes through here, so changing 2 changes all five at once; only the
    /// closing HeldFrame is built without it.
    /// </summary>
    private static AnimationBeat<KraidHurtFlashShade, NoAnimationCue> Show(KraidHurtFlashShade shade) =>
        new AnimationBeat<KraidHurtFlashShade, NoAnimationCue>.Frame(shade, 2);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before anything is registered.
        if (!__registry.Begin(typeof(KraidHurtFlashAnimations)))
            return;

        __registry.Name(typeof(KraidHurtFlashAnimations), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashAnimations"));
        __registry.Enum<KraidHurtFlashSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashSegment"), false);
        __registry.Enum<KraidHurtFlashShade>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashShade"), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        AnimationSegments<KraidHurtFlashSegment, KraidHurtFlashShade, NoAnimationCue>.__StateRegister(__registry);
        Animation<KraidHurtFlashSegment>.__StateRegister(__registry);
        __registry.Enum<KraidHurtFlashSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashSegment"), false);
        Animation<KraidHurtFlashSegment>.__StateRegister(__registry);
        __registry.Enum<KraidHurtFlashShade>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashShade"), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        AnimationSegments<KraidHurtFlashSegment, KraidHurtFlashShade, NoAnimationCue>.__StateRegister(__registry);

        // Each entry pairs a nameof name with a getter lambda, so the values are read only when a
        // getter is invoked.
        __registry.Catalog(typeof(KraidHurtFlashAnimations), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashAnimations"), new[]
        {
            new StateGraphCatalogMember(nameof(Flash), () => Flash),
            new StateGraphCatalogMember(nameof(Rest), () => Rest),
            new StateGraphCatalogMember(nameof(Segments), () => Segments),
        });
    }
}
