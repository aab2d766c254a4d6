/*
 * Lays out a frame's image sprite draws for the sprite shader. Collect gathers the sheet frames
 * the draws use, and Pack asks the atlas for each draw's image place. Pack makes two passes: the
 * first computes each draw's shaded colour table once, keeps it in shadedColours and totals the
 * words, growing the buffer if needed; the second writes the fixed-size records, then all colour
 * tables in draw order, and after them all rotting rows. Pack fills only Upload, and Buffer and
 * View may be new objects afterwards.
 */
using System.Runtime.CompilerServices;
using SharpGen.Runtime;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using Vortice.Direct3D11;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

// One structured buffer holds every sprite draw of the frame: the draw count, six words per draw,
// then the draws' shaded colours and their rotting rows.
internal sealed class D3D11SpriteDrawBuffer : IDisposable
{
    // Word zero is the draw count. Each draw is six words.
    private const int HeaderWords = 1;
    private const int RecordWords = 6;
    // A rotting row that shows nothing is written as all ones.
    private const uint ClearedRow = uint.MaxValue;
    private const int InitialWords = 1024;

    private const uint FlipXFlag = 0b001;
    private const uint FlipYFlag = 0b010;
    private const uint RecolourFlag = 1u << 9;
    private const uint ShadingBlendsFlag = 1u << 10;
    private const uint TranslucentFlag = 1u << 11;
    private const int DepthShift = 3;

    private readonly ID3D11Device device;
    // The shaded colours of each draw in the latest pack, or null where the draw keeps its standard shading.
    private readonly List<RgbColor[]> shadedColours = [];

    internal D3D11SpriteDrawBuffer(ID3D11Device device)
    {
        this.device = Ensure.NotNull(device, nameof(device));
        Create(InitialWords);
    }

    internal uint[] Upload { get; private set; }

    internal ID3D11Buffer Buffer { get; private set; }

    internal ID3D11ShaderResourceView View { get; private set; }

    internal int Count { get; private set; }

    // Adds the image frames the draws use.
    internal static void Collect(ReadOnlySpan<ImageSpriteDraw> draws, ISet<SpriteSheetFrame> needed)
    {
        foreach (var draw in draws)
            needed.Add(draw.Image);
    }

    internal void Pack(ReadOnlySpan<ImageSpriteDraw> draws, ReadOnlySpan<ActorDepth> depths, D3D11ImageAtlas atlas)
    {
        // Depths pair with draws by index, so the lengths must match.
        if (depths.Length != draws.Length)
            throw new ArgumentException("Each packed sprite draw needs its depth.", nameof(depths));
        var words = HeaderWords + draws.Length * RecordWords;
        shadedColours.Clear();
        foreach (var draw in draws)
        {
            // Standard shading gets no table, leaving its colour word 0 and its recolour flag
            // clear.
            var colours = draw.Shading.IsStandard
                ? null
                : draw.Shading.KeyColours(draw.Image.Sheet, D3D11ColourBlend.Instance);
            shadedColours.Add(colours);
            words += (colours?.Length ?? 0) + CorpseRotWords(draw);
        }

        if (words > Upload.Length)
        {
            Dispose();
            Create(Math.Max(words, Upload.Length * 2));
        }

        var upload = Upload.AsSpan();
        upload[0] = (uint)draws.Length;
        Count = draws.Length;
        var record = 1;
        // Colour tables start right after the last record; rotting rows start after the last
        // colour table. Example: two draws, the first with 4 colours and the second with 16
        // rotting rows, give records in words 1–12, colours in 13–16 and rows in 17–32.
        var at = 1 + draws.Length * RecordWords;
        var nextRows = at;
        foreach (var colours in shadedColours)
            nextRows += colours?.Length ?? 0;
        for (var draw = 0; draw < draws.Length; draw++)
        {
            var image = draws[draw];
            var colourTable = 0;
            var shadedColours = this.shadedColours[draw];
            if (shadedColours is not null)
            {
                colourTable = at;
                for (var key = 0; key < shadedColours.Length; key++)
                {
                    var colour = shadedColours[key].ToRgbaPixel();
                    upload[at + key] = D3D11ConstantPacking.Bytes(colour.R, colour.G, colour.B, 0xFF);
                }

                at += shadedColours.Length;
            }

            var rotRows = 0;
            var rotting = CorpseRotOf(image);
            if (rotting is not null)
            {
                rotRows = nextRows;
                for (var row = 0; row < rotting.Rows; row++)
                    upload[nextRows + row] = rotting.Shown(row) is { } shown ? (uint)shown : ClearedRow;
                nextRows += CorpseRotWords(image);
            }

            PackImage(upload.Slice(record, RecordWords), image, depths[draw],
                atlas.Place(image.Image), colourTable, rotRows);
            record += RecordWords;
        }
    }

    private static void PackImage(Span<uint> record, ImageSpriteDraw draw, ActorDepth depth, uint place,
        int colourWords, int rowWords)
    {
        var corner = draw.Corner;
        var image = draw.Image;
        // Corner coordinates are cast to ushort, so a negative coordinate keeps its low 16 bits.
        record[0] = D3D11ConstantPacking.Halves((ushort)corner.X, (ushort)corner.Y);
        record[1] = D3D11ConstantPacking.Halves(image.Size.X, image.Size.Y);
        // Flags word: bit 0 flips across, bit 1 flips down, the depth word from bit 3, then bit 9
        // recolour, bit 10 blending shades and bit 11 translucent.
        record[2] = ((draw.Mirror.HasFlag(SpriteMirror.Horizontal) ? FlipXFlag : 0) |
                           (draw.Mirror.HasFlag(SpriteMirror.Vertical) ? FlipYFlag : 0) |
                           (colourWords != 0 ? RecolourFlag : 0) |
                           (ShadingBlends(draw) ? ShadingBlendsFlag : 0) |
                           (draw.Translucent ? TranslucentFlag : 0)) |
                          (D3D11FrameRenderer.DepthWord(depth) << DepthShift);
        record[3] = place;
        // Start words of the colour table and rotting rows, 0 when absent; word 0 always holds the
        // count, so no table can start there.
        record[4] = (uint)colourWords;
        record[5] = (uint)rowWords;
    }

    private static CorpseRotPicture? CorpseRotOf(ImageSpriteDraw draw)
    {
        var rotting = draw.CorpseRot;
        // A rotting picture must have one row per image row, or packing throws.
        if (rotting is not null && rotting.Rows != draw.Image.Size.Y)
            throw new InvalidDataException(
                $"Sprite draw {draw} shows {rotting.Rows} rotting rows over an image {draw.Image.Size.Y} rows tall.");
        return rotting;
    }

    private static int CorpseRotWords(ImageSpriteDraw draw) => CorpseRotOf(draw)?.Rows ?? 0;

    // Whether any of the draw's shades recolours its sheet with blending.
    private static bool ShadingBlends(ImageSpriteDraw draw)
    {
        // Shades that the sheet has no recolouring for are ignored.
        foreach (var shade in draw.Shading.Shades)
        {
            if (draw.Image.Sheet.Shades.TryGetValue(shade, out var recolouring) && recolouring.Blends)
                return true;
        }

        return false;
    }

    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(Buffer), nameof(View), nameof(Upload))]
    private void Create(int words)
    {
        var description = new BufferDescription(
            (uint)checked(words * sizeof(uint)),
            BindFlags.ShaderResource,
            // The renderer fills it with UpdateSubresource, which takes only default-usage resources.
            ResourceUsage.Default,
            CpuAccessFlags.None,
            ResourceOptionFlags.BufferStructured,
            sizeof(uint));
        Buffer = device.CreateBuffer(description);
        View = device.CreateShaderResourceView(Buffer);
        Upload = new uint[words];
    }

    public void Dispose()
    {
        View.Dispose();
        Buffer.Dispose();
    }
}
