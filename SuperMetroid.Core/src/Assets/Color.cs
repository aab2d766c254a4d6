/*
 * Defines an 8-bit RGBA pixel and an RGB colour whose constructor range-checks each channel, so it
 * converts to an opaque pixel without loss.
 */
namespace SuperMetroid.Core.Assets;

public readonly partial record struct RgbaPixel(
    byte R,
    byte G,
    byte B,
    byte A = 255);

public readonly partial record struct RgbColor
{
    public const int FullChannel = 255;

    /// <summary>
    /// Red, green and blue are checked in that order, and the first value outside 0-255 throws
    /// naming its parameter.
    /// </summary>
    public RgbColor(int red, int green, int blue)
    {
        Red   = Channel(red, nameof(red));
        Green = Channel(green, nameof(green));
        Blue  = Channel(blue, nameof(blue));
    }

    /// <summary>
    /// The default struct skips the constructor, but its all-zero channels are already in range.
    /// </summary>
    public static RgbColor Black => default;
    public static RgbColor White => new(FullChannel, FullChannel, FullChannel);

    public int Red { get; }
    public int Green { get; }
    public int Blue { get; }

    /// <summary>
    /// The byte casts never truncate, because the channels stay within 0-255.
    /// </summary>
    public RgbaPixel ToRgbaPixel()
        => new((byte)Red, (byte)Green, (byte)Blue, FullChannel);

    public override string ToString() => $"Rgb(r{Red}, g{Green}, b{Blue})";

    static int Channel(int value, string name)
        => value is >= 0 and <= FullChannel
            ? value
            : throw new ArgumentOutOfRangeException(name, value, $"A colour channel is 0-{FullChannel}.");
}
