/*
 * Holds exactly ten full-beam frames of 16 colours each, checked on construction, and returns one
 * colour by frame and index. Resolve first selects the frame through Frame, then bounds-checks the
 * colour. Both steps throw ArgumentOutOfRangeException for out-of-range values.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>The ordered installed full-beam body palette frames.</summary>
public sealed partial class SamusHyperBeamColours
{
    private readonly ImmutableArray<ImmutableArray<RgbColor>> frames;

    internal SamusHyperBeamColours(ImmutableArray<ImmutableArray<RgbColor>> frames)
    {
        Ensure.LengthEqual(frames.AsSpan(), SamusColourSets.HyperBeamCycleFrames);
        foreach (var colours in frames)
            Ensure.LengthEqual(colours.AsSpan(), SamusColourSets.ColoursPerSet);
        // Both levels are ImmutableArray, so the frames are stored without a copy and the caller
        // cannot change them afterwards.
        this.frames = frames;
    }

    public RgbColor Resolve(int frame, int color)
    {
        var colours = Frame(frame);
        if ((uint)color >= (uint)colours.Length)
            throw new ArgumentOutOfRangeException(nameof(color));
        return colours[color];
    }

    private ImmutableArray<RgbColor> Frame(int frame)
    {
        // Valid frames are 0 to 9; frame 10 or a negative frame throws.
        if ((uint)frame >= (uint)frames.Length)
            throw new ArgumentOutOfRangeException(nameof(frame));
        return frames[frame];
    }
}
