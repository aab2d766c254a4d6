/*
 * Holds the Hyper Beam colour-effect frames, 10 frames of 8 colours each, and hands out a single
 * frame by index.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;
using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

public sealed partial class HyperBeamFxColours
{
    private readonly ImmutableArray<ImmutableArray<RgbColor>> frames;
    internal HyperBeamFxColours(ImmutableArray<ImmutableArray<RgbColor>> frames)
    {
        // The outer array must have exactly 10 frames and each frame exactly 8 colours.
        Ensure.LengthEqual(frames.AsSpan(),10); foreach (ImmutableArray<RgbColor> colours in frames) Ensure.LengthEqual(colours.AsSpan(),8);
        this.frames = frames;
    }

    public ImmutableArray<RgbColor> Frame(int frame)
    {
        // Casting to uint rejects negative indexes as well as ones past the end.
        if ((uint)frame >= (uint)frames.Length) throw new ArgumentOutOfRangeException(nameof(frame));
        return frames[frame];
    }
}
internal static partial class HyperBeamPaletteFxColorDefinitions
{
    /// <summary>
    /// Uses the same count of 8 that the constructor checks for colours in each frame.
    /// </summary>
    internal static SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxColorFrames ColorFrames { get; } = SuperMetroid.AssetExtraction.Fx.PaletteFx.PaletteFxColorFrames.Of(ColourEffectId.HyperBeam,8);
}
