using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;
using Vortice.Direct3D11;
using Vortice.DXGI;
using Vortice.Mathematics;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>The image texture: every image a frame draws, packed with a skyline
/// packer into one 2048x2048 texture of two 32-bit words a texel. The first word is
/// the pixel's colour and the second is its colour-key word. Images stay placed while
/// they remain held. When one no longer fits, the atlas clears and refits the whole
/// set, tallest first.</summary>
internal sealed class D3D11ImageAtlas : IDisposable
{
    /// <summary>The atlas texture's edge, in texels.</summary>
    internal const int Edge = 2048;

    /// <summary>The most colour keys a sheet may hold for their places to fit a key
    /// word.</summary>
    internal const int MostColourKeys = 65536;

    /// <summary>The key word of a fully transparent pixel.</summary>
    internal const uint ClearMark = 0x00010000;

    /// <summary>The key word's bit that marks a texel drawn blended.</summary>
    internal const uint BlendsMark = 0x00020000;

    private const int TexelWords = 2;

    private readonly ID3D11DeviceContext context;
    /// <summary>
    /// Blends is part of the key because a blending and a non-blending copy of one region differ in
    /// their key words, so each gets its own place.
    /// </summary>
    private readonly Dictionary<(SpriteImage Sheet, Position16<ImagePixels> Corner, Extent16<ImagePixels> Size, bool Blends), Position16<ImagePixels>>
        places = [];

    // The skyline packer's segments: each a left edge, the height the placed images
    // reach over it, and a width.
    private readonly List<(int Left, int Base, int Width)> skyline = [(0, 0, Edge)];

    // The rebuild list of a refill, kept across refills rather than allocated per
    // refill.
    private readonly List<SpriteSheetFrame> refill = [];

    // The staging words of one image: 2 words per texel, grown as needed, never
    // shrunk.
    private uint[] texels = new uint[Edge * TexelWords * 2];

    // The places of the colour keys already found for the image being copied, so
    // each colour is looked up once.
    private readonly ColourKeyPlaces keyPlaces = new();

    /// <summary>The images a frame draws.</summary>
    internal HashSet<SpriteSheetFrame> Needed { get; } = new(ReferenceEqualityComparer.Instance);

    /// <summary>The number of times the texture was cleared and refilled.</summary>
    internal int Generation { get; private set; }

    internal ID3D11Texture2D Texture { get; }

    internal ID3D11ShaderResourceView View { get; }

    internal D3D11ImageAtlas(ID3D11Device device, ID3D11DeviceContext context)
    {
        Ensure.NotNull(device);
        this.context = Ensure.NotNull(context);
        // Two 32-bit words a texel, one mip level and one slice, filled by UpdateSubresource.
        Texture = device.CreateTexture2D(new Texture2DDescription(
            Format.R32G32_UInt, Edge, Edge, 1, 1, BindFlags.ShaderResource));
        View = device.CreateShaderResourceView(Texture);
    }

    /// <summary>Places each image not yet held. When one does not fit, clears the
    /// texture and refits all the images, tallest first; images that still do not
    /// fit throw.</summary>
    internal void Hold(IReadOnlyCollection<SpriteSheetFrame> images)
    {
        foreach (SpriteSheetFrame image in images)
        {
            if (!this.places.ContainsKey(Region(image)) && !TryPlace(image))
            {
                // Only the images of this call are refitted; images held from earlier frames but
                // absent here are dropped.
                this.places.Clear();
                this.skyline.Clear();
                this.skyline.Add((0, 0, Edge));
                Generation++;

                // Refit the whole set, tallest first.
                this.refill.Clear();
                this.refill.AddRange(images);
                this.refill.Sort(static (left, right) => right.Size.Y.CompareTo(left.Size.Y));
                foreach (SpriteSheetFrame rest in this.refill)
                {
                    // Skips a second image with the same region, which the first one's place
                    // already serves.
                    if (!this.places.ContainsKey(Region(rest)) && !TryPlace(rest))
                    {
                        throw new InvalidOperationException(
                            $"A scene's {images.Count} images, {images.Sum(image => image.Size.X * image.Size.Y)} " +
                            $"pixels, the tallest {images.Max(image => image.Size.Y)} and widest {images.Max(image => image.Size.X)}, " +
                            $"do not fit a {Edge}x{Edge} texture.");
                    }
                }

                // The refit placed every image of the call, so the outer loop has nothing left to
                // do.
                return;
            }
        }
    }

    /// <summary>The packed texture place of a held image's corner; an unheld image
    /// throws.</summary>
    internal uint Place(SpriteSheetFrame image)
    {
        if (!this.places.TryGetValue(Region(image), out Position16<ImagePixels> placed))
        {
            throw new InvalidOperationException($"The image texture does not hold {image}.");
        }

        return D3D11ConstantPacking.Halves(placed.X, placed.Y);
    }

    private bool TryPlace(SpriteSheetFrame image)
    {
        int width = image.Size.X;
        int height = image.Size.Y;
        if (width > Edge || height > Edge)
        {
            throw new InvalidOperationException($"{image} is larger than the {Edge}x{Edge} image texture.");
        }

        // The lowest fitting base: over each start segment, the highest of the
        // segments the footprint spans; the lowest such base wins, the leftmost
        // on a tie.
        int best = -1;
        int bestBase = Edge;
        for (int i = 0; i < this.skyline.Count; i++)
        {
            int left = this.skyline[i].Left;
            // Segments are ordered by left edge, so once one start overflows the edge every later
            // one does too.
            if (left + width > Edge)
            {
                break;
            }

            int size = 0;
            for (int j = i; j < this.skyline.Count && this.skyline[j].Left < left + width; j++)
            {
                size = int.Max(size, this.skyline[j].Base);
            }

            // The strict comparison keeps the leftmost start when two bases tie.
            if (size + height <= Edge && size < bestBase)
            {
                best = i;
                bestBase = size;
            }
        }

        if (best < 0)
        {
            return false;
        }

        int placeLeft = this.skyline[best].Left;
        int right = placeLeft + width;
        int index = best;
        // Drops every segment the new image fully covers and trims the one it partly covers. With
        // segments (0,10,100),(100,4,50) and a 120-wide image at base 10, the first goes and the
        // second becomes (120,4,30).
        while (index < this.skyline.Count && this.skyline[index].Left < right)
        {
            (int left, int height, int width) covered = this.skyline[index];
            if (covered.left + covered.width > right)
            {
                this.skyline[index] = (right, covered.height, covered.left + covered.width - right);
                break;
            }

            this.skyline.RemoveAt(index);
        }

        // Removal started at the chosen index, so inserting there keeps the segments ordered by
        // left edge.
        this.skyline.Insert(best, (placeLeft, bestBase + height, width));
        CopyIn(image, placeLeft, bestBase);
        return true;
    }

    // Copies the image's texels into the texture at its place: each texel's colour
    // word, then its key word.
    private unsafe void CopyIn(SpriteSheetFrame image, int left, int top)
    {
        SpriteImage sheet = image.Sheet;
        int width = image.Size.X;
        int height = image.Size.Y;
        // Only grows, so a later smaller image reuses the larger buffer.
        if (this.texels.Length < TexelWords * width * height)
        {
            this.texels = new uint[TexelWords * width * height];
        }

        ReadOnlySpan<RgbaPixel> pixels = sheet.Pixels;
        KeyWords keys = new(image, this.keyPlaces);
        int texel = 0;
        for (int row = 0; row < height; row++)
        {
            // The sheet's pixels are row-major, one row per sheet width.
            int first = (image.Corner.Y + row) * sheet.Size.X + image.Corner.X;
            for (int column = 0; column < width; column++)
            {
                RgbaPixel pixel = pixels[first + column];
                // Red sits in the low byte and alpha in the high byte.
                this.texels[texel] = pixel.R | ((uint)pixel.G << 8) | ((uint)pixel.B << 16) | ((uint)pixel.A << 24);
                this.texels[texel + 1] = keys.Of(first + column);
                texel += TexelWords;
            }
        }

        fixed (uint* data = this.texels)
        {
            // The row pitch is in bytes: a 16-texel-wide image gives 2 * 4 * 16 = 128. One slice,
            // so the depth pitch is unused.
            this.context.UpdateSubresource(Texture, 0, new Box(left, top, 0, left + width, top + height, 1),
                (nint)data, (uint)(TexelWords * sizeof(uint) * width), 0);
        }

        // Edge is 2048, so both coordinates fit 16 bits.
        this.places[Region(image)] = new Position16<ImagePixels>((ushort)left, (ushort)top);
    }

    // An image's key: its sheet, its region and whether it blends.
    private static (SpriteImage Sheet, Position16<ImagePixels> Corner, Extent16<ImagePixels> Size, bool Blends) Region(SpriteSheetFrame image) =>
        new(image.Sheet, image.Corner, image.Size, image.Blends);

    public void Dispose()
    {
        // The view is released before the texture it views.
        this.View.Dispose();
        this.Texture.Dispose();
    }

    // One texel's key word: the place of the pixel's colour key in its sheet, marked
    // when it blends; a fully transparent pixel gets the clear mark. Places found are
    // kept for the rest of the image.
    internal readonly ref struct KeyWords
    {
        private readonly SpriteSheetFrame image;
        private readonly SpriteImage sheet;
        private readonly ReadOnlySpan<RgbaPixel> pixels;
        private readonly ReadOnlySpan<int> regions;
        private readonly ReadOnlySpan<bool> blending;
        private readonly ColourKeyPlaces found;

        internal KeyWords(SpriteSheetFrame image, ColourKeyPlaces found)
        {
            this.image = Ensure.NotNull(image);
            this.found = Ensure.NotNull(found);

            // Places found for an earlier image do not hold for this one.
            found.Clear();
            this.sheet = image.Sheet;
            this.pixels = this.sheet.Pixels;
            this.regions = this.sheet.RecolourRegions;
            this.blending = this.sheet.Blending;
        }

        // The key word of the pixel at an index into the sheet.
        internal uint Of(int pixel)
        {
            RgbaPixel at = this.pixels[pixel];
            // A fully transparent pixel gets the clear mark alone, so it needs no colour key and
            // never carries the blend mark.
            if (at.A == 0)
            {
                return D3D11ImageAtlas.ClearMark;
            }

            // A sheet without recolour regions puts every pixel in region 0.
            int region = this.regions.IsEmpty ? 0 : this.regions[pixel];
            if (!this.found.TryGet(at, region, out int place))
            {
                // A place must stay in the key word's low 16 bits, below the clear and blend
                // marks.
                if (this.sheet.ColourKeys.Length > D3D11ImageAtlas.MostColourKeys)
                {
                    throw new InvalidDataException(
                        $"Sheet {this.sheet.Name} has {this.sheet.ColourKeys.Length} colour keys, more than " +
                        $"the {D3D11ImageAtlas.MostColourKeys} a key word can place.");
                }

                ColourKey key = this.sheet.KeyAt(pixel);
                if (!this.sheet.TryGetPlace(key, out place))
                {
                    throw new InvalidDataException(
                        $"Sheet {this.sheet.Name}'s colour keys do not hold {key}, the key of its visible pixel " +
                        $"{pixel}.");
                }

                this.found.Set(at, region, place);
            }

            // A pixel blends when its image does or the sheet marks it.
            bool blends = this.image.Blends || (!this.blending.IsEmpty && this.blending[pixel]);
            return (uint)place | (blends ? D3D11ImageAtlas.BlendsMark : 0);
        }
    }

}
// Packs a layer's line scroll into its slot of the shader's constant words.
internal static class D3D11LineScrolls
{
    internal const int Horizontal = 0;

    internal const int Vertical = 1;

    internal const int BlendPlaneHorizontal = 2;

    internal const int BlendPlaneVertical = 3;

    private const int FirstWord = 964;
    private const int Slots = 4;
    private const int RowWords = 4;
    private const int DataRowsPerSlot = 5;
    private const int DataWords = 20;
    private const int SamplesPerWord = 4;
    private const int SampleBits = 8;
    private const int HighHalf = 16;
    private const int LargestScale = 0xFFFFFF;
    private const int LongestPeriod = 0xFFFF;
    /// <summary>
    /// Four header rows, one per slot, then four 5-row tables: (4 + 4 * 5) * 4 = 96 words, from
    /// word 964 through 1059.
    /// </summary>
    internal const int Words = (Slots + Slots * DataRowsPerSlot) * RowWords;

    internal static void Pack(Span<uint> data, int slot, LineScroll? shape, int ownScroll)
    {
        Span<uint> row = data.Slice(FirstWord + slot * RowWords, RowWords);
        // Slot 1's table starts at 964 + (4 + 5) * 4 = 1000 and runs 20 words.
        Span<uint> table = data.Slice(
            FirstWord + (Slots + slot * DataRowsPerSlot) * RowWords, DataWords);
        switch (shape)
        {
            case null:
                row[0] = Kind(D3D11LineScrollKind.Bands, ownScroll);
                break;
            case ScrollWave wave:
                row[0] = Kind(D3D11LineScrollKind.Wave, wave.BaseScroll);
                row[1] = Band(wave.FirstLine, wave.EndLine);
                row[2] = Scale(wave.Amplitude.InTwoFiftySixths);
                // The period must fit the high half of the word.
                if (wave.Period > LongestPeriod)
                {
                    throw new NotSupportedException($"A wave of {wave.Period} lines a cycle is longer than a line-scroll slot holds.");
                }

                row[3] = D3D11ConstantPacking.Halves(wave.Phase.RawValue, (ushort)wave.Period);
                break;
            case ScrollStretch stretch:
                row[0] = Kind(D3D11LineScrollKind.Stretch, stretch.BaseScroll);
                row[1] = Band(stretch.FirstLine, stretch.EndLine);
                // Throws if the raw slope does not fit an int.
                row[2] = Scale(checked((int)stretch.Slope.RawValue));
                // Only the low 16 bits of the difference are kept, so a negative difference wraps.
                row[3] = (ushort)(stretch.ScrollAbove - stretch.BaseScroll);
                break;
            case SampledScrollWave sampled:
                // The table holds 4 * 20 = 80 one-byte samples.
                if (sampled.Period > SamplesPerWord * DataWords)
                {
                    throw new NotSupportedException($"A waveform of {sampled.Period} samples is longer than a line-scroll slot holds.");
                }

                row[0] = Kind(D3D11LineScrollKind.Sampled, sampled.BaseScroll);
                row[1] = Band(sampled.FirstLine, sampled.EndLine);
                // Inside checked, a phase or period outside 0..65535 throws rather than wrapping.
                row[3] = checked(D3D11ConstantPacking.Halves((ushort)sampled.Phase, (ushort)sampled.Period));
                for (int index = 0; index < sampled.Period; index++)
                {
                    // Four 8-bit samples share a word, so sample 5 goes in word 1, shifted 8 bits.
                    // The table is OR-ed into, so its words must be zero before packing.
                    table[index / SamplesPerWord] |=
                        (uint)(byte)checked((sbyte)sampled.Samples[index]) << index % SamplesPerWord * SampleBits;
                }

                break;
            case ScrollBands bands:
                if (bands.Bands.Length > DataWords)
                {
                    throw new NotSupportedException($"{bands.Bands.Length} bands are more than a line-scroll slot holds.");
                }

                row[0] = Kind(D3D11LineScrollKind.Bands, bands.BaseScroll);
                row[3] = (uint)bands.Bands.Length;
                for (int index = 0; index < bands.Bands.Length; index++)
                {
                    // Each band takes one word. The scroll keeps its low 16 bits, while a first
                    // line above 65535 throws.
                    table[index] = D3D11ConstantPacking.Halves((ushort)bands.Bands[index].Scroll,
                        checked((ushort)bands.Bands[index].FirstLine));
                }

                break;
            default:
                throw new NotSupportedException(
                    $"Line scroll {shape.GetType().Name} has no shader evaluation.");
        }
    }

    private static uint Scale(int scale)
    {
        // A scale holds at most 24 bits.
        if (scale > LargestScale)
        {
            throw new NotSupportedException($"A line-scroll scale of {scale} is larger than the shader evaluates.");
        }

        return (uint)scale;
    }

    /// <summary>
    /// The kind sits in the low half and the base scroll's low 16 bits in the high half, so -1
    /// becomes 0xFFFF.
    /// </summary>
    private static uint Kind(D3D11LineScrollKind kind, int baseScroll) =>
        (uint)kind | ((uint)(ushort)baseScroll << HighHalf);

    /// <summary>
    /// Inside checked, a line outside 0..65535 throws.
    /// </summary>
    private static uint Band(int firstLine, int endLine) =>
        checked(D3D11ConstantPacking.Halves((ushort)firstLine, (ushort)endLine));

}
