using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Kraid;

partial class KraidColours
{
    /* What the body currently shows, as one variant: the room's own colours,
     * a band's shade, or the death animation with the shade it kept. */
    internal abstract partial record BodyShown(PictureShade? PartsShade);

    /// <summary>
    /// Carries no shade, so the body is left unshaded.
    /// </summary>
    private sealed partial record RoomColours() : BodyShown((PictureShade?)null);

    private sealed partial record BandShade : BodyShown
    {
        public BandShade(PictureShade shade)
            : base(shade)
        {
        }
    }

    /// <summary>
    /// The kept shade may be null when death starts from room colours.
    /// </summary>
    internal sealed partial record DeathColours(PictureShade? PartsShade) : BodyShown(PartsShade);
}
