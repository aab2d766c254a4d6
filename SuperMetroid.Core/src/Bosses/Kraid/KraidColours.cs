using System;
using System.Linq;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Kraid.Artwork;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Kraid;

/* The body's current trim and eye glow are both screen state, not paused task
 * logic. */
internal sealed partial class KraidColours
    : IGameplayShadingSource
{
    internal static PictureShading RocksShading { get; } =
        PictureShading.Shaded(KraidShades.Rocks);

    internal BodyShown Shown { get; set; } = new RoomColours();

    private RgbColor[] shadedEyes = [];

    internal PictureShading Parts
        => Shown.PartsShade is { } shade
            ? PictureShading.Shaded(shade)
            : PictureShading.Standard;

    internal KraidEyeGlow EyeGlow { get; set; } = KraidEyeGlow.Unlit;

    internal void ShowBand(
        KraidHealthBand band,
        ReadOnlySpan<RgbColor> bandEyes,
        ReadOnlySpan<RgbColor> shaded)
        => Show(KraidShades.Health(band), bandEyes, shaded);

    /* The flash trims the body, leaving the rock shade where it stands: the
     * rocks belong to the level, and Kraid takes his own tint over them. */
    internal void ShowHurtFlash(
        ReadOnlySpan<RgbColor> flashEyes,
        ReadOnlySpan<RgbColor> shaded)
        => Show(KraidShades.HurtFlash, flashEyes, shaded);

    private void Show(
        PictureShade shade,
        ReadOnlySpan<RgbColor> eyes,
        ReadOnlySpan<RgbColor> shaded)
    {
        // A band or flash during death keeps the death variant and only updates the shade it
        // holds, so death colouring is not lost.
        Shown = Shown is DeathColours
            ? new DeathColours(shade)
            : new BandShade(shade);
        // The reference shading must hold exactly three colours. A span cannot be stored in a
        // field, so it is copied to an array.
        shadedEyes = Ensure.LengthEqual(shaded, 3, nameof(shaded)).ToArray();
        // Every shade change replaces the eye glow with the new eyes.
        ShowBandEyes(eyes);
    }

    internal void ShowBandEyes(ReadOnlySpan<RgbColor> bandEyes)
        => EyeGlow = KraidEyeGlow.Showing(bandEyes);

    /* Steps the eye glow once. Returns true once the glow has peaked. */
    internal bool GlowEyes()
    {
        EyeGlow = EyeGlow.Glowed();
        return EyeGlow.HasPeaked;
    }

    /* Colours the eyes back, returning whether they showed a band first so the
     * task can drop those shading passes. */
    internal bool UnglowEyes(ReadOnlySpan<RgbColor> bandEyes)
    {
        // Checked before unglowing, because unglowing replaces the glow this reads.
        bool showedBand = EyeGlow.ShowsBand(bandEyes);
        EyeGlow = EyeGlow.Unglowed(bandEyes);
        return showedBand;
    }

    /// <summary>
    /// Keeps whatever parts shade is showing, which is null if no band was shown yet.
    /// </summary>
    internal void ShowDeathArm()
        => Shown = new DeathColours(Shown.PartsShade);

    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame);
        // During death the body always takes the death arm shade, and no eye substitution is
        // applied.
        if (Shown is DeathColours)
        {
            frame.Shade(
                GameplayPictures.BossBody,
                KraidShades.DeathArm);
            return;
        }

        /* Nothing to shade until a band has been shown. */
        if (Shown is not BandShade { PartsShade: { } shade }) return;
        frame.Shade(GameplayPictures.BossBody, shade);

        /* The pass maps the eyes' current colours onto the static shade. */
        if (!EyeGlow.Shown.SequenceEqual(shadedEyes))
        {
            frame.Affect(
                GameplayPictures.BossBody,
                new ColourSubstitution(
                    EyeGlow.ShownInPlaceOf(shadedEyes)));
        }
    }
}
