using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// The Magdollite's four animated colours: the packed frame
/// rows with their pages (four captured frames at
/// <c>$A7:E995</c>), as related by retail
/// (<c>rle_magdollite_top_frames_1</c>: three frames; the
/// frame-two path copies from +$10).
/// </summary>
public sealed partial class MagdollitePaletteCycle
{
    /// <summary>
    /// Holds rows indexed by captured frame, then animated column. With FirstAnimatedColor 9 and
    /// AnimatedColorCount 4, a row's animated colours run from 9 to 12.
    /// </summary>
    private readonly InstalledColourRows frames;

    /// <summary>
    /// The first animated colour within a visible palette row
    /// (four pages through <c>$7EC219</c>).
    /// </summary>
    internal const int FirstAnimatedColor = 9;

    /// <summary>
    /// Animated colours per swatch.
    /// </summary>
    internal const int AnimatedColorCount = 4;

    /// <param name="frames">The four frames' colour rows.</param>
    internal MagdollitePaletteCycle(InstalledColourRows frames)
    {
        // No frame or column count is checked here. The four-frame, four-colour shape, and any
        // wrapping Resolve relies on, come from the rows passed in.
        this.frames = frames;
    }

    /// <summary>
    /// The colour for one frame and animated column.
    /// </summary>
    /// <param name="frame">
    /// The captured frame, wrapping (the cycle's third position
    /// repeats the first captured frame).
    /// </param>
    /// <param name="color">
    /// The animated column, zero-based across visible rows.
    /// </param>
    public RgbColor Resolve(int frame, int color) =>
        frames.Colour(frame, color);
}

/// <summary>
/// The per-slot palette-cycle sidecar (<see cref="FileName" />):
/// the Magdollite's four frames, each the installed four rows
/// and five pages (7680 bytes in VRAM order), as Base64 text
/// bytes (wrapped at 76, RFC 2045) in a one-member object
/// (<c>frames</c>, least significant page first).
/// </summary>
/// <remarks>
/// Only the snes9x build writes it, and only from an
/// installation showing the Magdollite's own tile pattern in
/// its top slot (retail that is PLM room state: the
/// <c>invisible_blocks_magdollite_top</c> visuals set with the
/// <c>ef14</c> data address); the shipped SMART build bakes
/// the same frames into its top-slot tile art instead. The
/// final colour choice stays with the enemy renderer, which
/// knows whether a Magdollite is on the map.
/// </remarks>
public static partial class MagdollitePaletteCycleFormat
{
    /// <summary>
    /// The file's relative path from the extraction root.
    /// </summary>
    public const string FileName = "magdollite-palette-cycle.json";

    /// <summary>
    /// The file's version.
    /// </summary>
    public const int Version = 1;
}
