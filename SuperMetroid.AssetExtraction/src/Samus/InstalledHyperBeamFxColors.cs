/*
 * Checks a Hyper Beam colour cycle of ten frames with eight colours each when the object is built,
 * keeps it as nested immutable arrays, and passes it to the core artwork type on request.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The extracted ROM <see cref="Artwork.HyperBeamFxColours"/>: ten recoloured CGRAM frames,
/// eight colours each.
/// </summary>
public sealed partial class InstalledHyperBeamFxColors {
    private readonly ImmutableArray<ImmutableArray<RgbColor>> frames;

    internal InstalledHyperBeamFxColors(RgbColor[][] frames) {
        Ensure.NotNull(frames);
        // A null frame or any shape other than 10 by 8 is rejected here, so ToColours only ever
        // receives a full grid.
        if (frames.Length != 10
            || frames.Any(colours => colours is null || colours.Length != 8))
            throw new ArgumentException("The Hyper Beam cycle needs 8 colours in each of 10 frames.", nameof(frames));
        // Each frame is copied into its own immutable array, so later edits to the caller's arrays
        // don't reach this object.
        this.frames = frames.Select(colours => colours.ToImmutableArray()).ToArray().ToImmutableArray();
    }

    public Artwork.HyperBeamFxColours ToColours()
        => new(frames);
}
