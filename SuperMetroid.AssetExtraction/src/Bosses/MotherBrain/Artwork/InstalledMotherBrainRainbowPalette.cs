/*
 * Groups the palette data for one rainbow effect: a sequence of rainbow frames, three fades and
 * one normal frame, all passed in through the internal constructor. Each PaletteFrame holds body
 * and leg colors, and each PaletteFade is a series of such frames read by frame index and then
 * color index. A frame copies both color arrays when built, while a fade keeps the array of frames
 * it is given.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

public sealed partial class InstalledMotherBrainRainbowPalette
{
    internal readonly PaletteFrame[] rainbow;
    internal readonly PaletteFade toGrey;
    internal readonly PaletteFade fromGrey;
    internal readonly PaletteFade fakeDeathToGrey;
    internal readonly PaletteFrame normal;

    internal InstalledMotherBrainRainbowPalette(
        PaletteFrame[] rainbow,
        PaletteFade toGrey,
        PaletteFade fromGrey,
        PaletteFade fakeDeathToGrey,
        PaletteFrame normal)
    {
        this.rainbow = rainbow;
        this.toGrey = toGrey;
        this.fromGrey = fromGrey;
        this.fakeDeathToGrey = fakeDeathToGrey;
        this.normal = normal;
    }

    internal sealed class PaletteFrame
    {
        private readonly RgbColor[] legs;

        internal PaletteFrame(RgbColor[] body, RgbColor[] legs)
        {
            // Cloning both arrays means later writes to the caller's arrays don't change this
            // frame, though Body still hands out its own array.
            Body = (RgbColor[])body.Clone();
            this.legs = (RgbColor[])legs.Clone();
        }

        public RgbColor[] Body { get; }
        public int LegCount => legs.Length;
        public RgbColor Leg(int color)
        {
            return legs[color];
        }
    }

    internal sealed class PaletteFade
    {
        private readonly PaletteFrame[] frames;

        internal PaletteFade(PaletteFrame[] frames)
        {
            this.frames = frames;
        }

        public int Length => frames.Length;
        /// <summary>
        /// BodyCount and LegCount read frame 0 only, so an empty fade throws here, and later frames
        /// are taken to have the same counts.
        /// </summary>
        public int BodyCount => frames[0].Body.Length;
        public int LegCount => frames[0].LegCount;
        public RgbColor Body(int frame, int color)
        {
            return frames[frame].Body[color];
        }

        public RgbColor Leg(int frame, int color)
        {
            return frames[frame].Leg(color);
        }
    }
}
