/*
 * Describes a picture that erases pixel by pixel. A null slot never dissolves; any other slot
 * belongs to a band and vanishes once that band has run enough steps. Hidden turns per-band step
 * counts into a mask of hidden pixels.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.BossBodies;

public sealed partial class PictureDissolve
{
    public PictureDissolve(
        Extent16<ImagePixels> size,
        ImmutableArray<DissolvingPixel?> pixels)
    {
        // Requires exactly one slot for each pixel of size.
        Ensure.LengthEqual(pixels.AsSpan(), size.X * size.Y);
        var bandCount = 0;
        foreach (var slot in pixels)
        {
            if (slot is not { } pixel)
            {
                continue;
            }

            if (pixel.Band < 0 || pixel.ErasedAfterSteps < 1)
            {
                throw new ArgumentException(
                    $"A dissolving pixel shows in band {pixel.Band} and is erased after {pixel.ErasedAfterSteps} steps; bands count from zero and a pixel is erased after a step or more.",
                    nameof(pixels));
            }

            // The band count is one past the highest band used, so bands 0 and 3 give 4 even when
            // bands 1 and 2 are unused; a picture with no dissolving pixels gives 0.
            bandCount = Math.Max(bandCount, pixel.Band + 1);
        }

        Size = size;
        Pixels = pixels;
        BandCount = bandCount;
    }

    public Extent16<ImagePixels> Size { get; }

    public ImmutableArray<DissolvingPixel?> Pixels { get; }

    public int BandCount { get; }

    public HiddenPicturePixels Hidden(ReadOnlySpan<int> bandSteps)
    {
        // Entries beyond BandCount are allowed and ignored.
        if (bandSteps.Length < BandCount)
        {
            throw new ArgumentException(
                $"The dissolve shows {BandCount} bands; the steps name {bandSteps.Length}.",
                nameof(bandSteps));
        }

        foreach (var steps in bandSteps)
        {
            if (steps < 0)
            {
                throw new ArgumentException(
                    $"A band shows {steps} steps of the dissolve, below none.",
                    nameof(bandSteps));
            }
        }

        var hidden = new bool[Pixels.Length];
        for (var index = 0; index < hidden.Length; index++)
        {
            // A pixel in band 2 with ErasedAfterSteps 3 hides once bandSteps[2] reaches 3.
            hidden[index] = Pixels[index] is { } pixel &&
                bandSteps[pixel.Band] >= pixel.ErasedAfterSteps;
        }

        return new HiddenPicturePixels(Size, ImmutableArray.Create(hidden));
    }
}
