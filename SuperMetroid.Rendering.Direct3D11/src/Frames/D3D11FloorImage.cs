/*
 * Packs a floor's pictures into a CPU array of two words per pixel and uploads it to an
 * R32G32_UInt texture. Show lays the background picture at the corner, then each drawn-over
 * picture on top, so later pictures overwrite earlier ones. It uploads the whole array and then
 * remembers the floor. A floor with the same pictures as the last one shown is skipped. A change
 * of extent replaces the texture, view and array.
 */
using System;
using System.Collections.Immutable;
using Vortice.Direct3D11;
using Vortice.DXGI;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>A floor image as a RG32_UINT texture: R the picture's RGBA pixels, G the picture's colour
/// keys, with the picture's index in the floor's picture list in its top bits.</summary>
internal sealed class D3D11FloorImage : IDisposable
{
    /// <summary>
    /// Picture index 2, for example, becomes 2 &lt;&lt; 20 = 0x200000 in the G word.
    /// </summary>
    internal const int SheetShift = 20;
    private const int TexelWords = 2;

    private readonly ID3D11Device device;
    private readonly ID3D11DeviceContext context;
    private readonly ColourKeyPlaces keyPlaces = new();
    /// <summary>
    /// Holds the last floor uploaded, so that Show can skip repeated uploads of the same pictures.
    /// </summary>
    private AffineFloor shown;
    private uint[] texels = Array.Empty<uint>();

    internal D3D11FloorImage(ID3D11Device device, ID3D11DeviceContext context)
    {
        this.device = Ensure.NotNull(device);
        this.context = Ensure.NotNull(context);
        // A 1×1 placeholder gives Texture and View a value before the first Show.
        Create(new Extent16<ImagePixels>(1, 1));
    }

    internal ID3D11Texture2D Texture { get; private set; }

    internal ID3D11ShaderResourceView View { get; private set; }

    internal Extent16<ImagePixels> Extent { get; private set; }

    /// <summary>Lays the floor out, the background picture first and the pictures drawn over it after.</summary>
    internal unsafe void Show(AffineFloor floor)
    {
        Ensure.NotNull(floor);
        if (floor.SamePictures(shown))
        {
            return;
        }
        // With an unchanged extent, the array is reused, so any pixel no picture covers keeps its
        // earlier words.
        if (floor.Extent != Extent)
        {
            View.Dispose();
            Texture.Dispose();
            Create(floor.Extent);
        }
        Lay(floor, floor.Image, 0, 0);
        foreach (SpriteSheetFrame picture in floor.DrawnOver)
        {
            // A picture with origin (16, 8) is laid at left −16, top −8.
            Lay(floor, picture, -picture.Origin.X, -picture.Origin.Y);
        }
        fixed (uint* data = texels)
        {
            // The row pitch is two 4-byte words per pixel: a 256-pixel-wide floor gives 2048
            // bytes.
            context.UpdateSubresource(Texture, 0, null, (IntPtr)data, (uint)(TexelWords * sizeof(uint) * Extent.X), 0);
        }
        shown = floor;
    }

    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(Texture), nameof(View))]
    private void Create(Extent16<ImagePixels> extent)
    {
        Extent = extent;
        // Every pixel starts with no colour key, which the shader reads as opaque.
        texels = new uint[TexelWords * extent.X * extent.Y];
        // Only the G word of each pixel is set; R stays zero.
        for (int index = 0; index < extent.X * extent.Y; index++)
        {
            texels[(TexelWords * index) + 1] = 0xFFFF;
        }
        Texture = device.CreateTexture2D(new Texture2DDescription(Format.R32G32_UInt, extent.X, extent.Y, 1, 1,
            BindFlags.ShaderResource, ResourceUsage.Default, CpuAccessFlags.None));
        View = device.CreateShaderResourceView(Texture);
    }

    private void Lay(AffineFloor floor, SpriteSheetFrame picture, int left, int top)
    {
        SpriteImage image = picture.Sheet;
        uint frame = (uint)(floor.Pictures.IndexOf(picture) << SheetShift);
        ReadOnlySpan<RgbaPixel> pixels = image.Pixels;
        D3D11ImageAtlas.KeyWords keys = new(picture, keyPlaces);
        for (int row = 0; row < picture.Size.Y; row++)
        {
            for (int column = 0; column < picture.Size.X; column++)
            {
                // Reads the sheet in row-major order, offset by the picture's corner within the
                // sheet.
                RgbaPixel pixel = pixels[((picture.Corner.Y + row) * image.Size.X) + picture.Corner.X + column];
                int at = TexelWords * ((((top + row) * Extent.X) + left) + column);
                // Packs R in the lowest byte and A in the highest.
                texels[at] = pixel.R | ((uint)pixel.G << 8) | ((uint)pixel.B << 16) | ((uint)pixel.A << 24);
                // Uses the same sheet index as the pixel and ORs in the picture index above the
                // key bits.
                texels[at + 1] = keys.Of((picture.Corner.Y + row) * image.Size.X + picture.Corner.X + column) | frame;
            }
        }
    }

    public void Dispose()
    {
        View.Dispose();
        Texture.Dispose();
    }
}
