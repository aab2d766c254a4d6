using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Rendering.Direct3D11.Presentation;

/// <summary>
/// Integer scaling of the game frame (299×224), centered in a client rectangle.
/// </summary>
public readonly record struct DisplayViewport(
    Offset16<DisplayPixels> Offset,
    Extent16<DisplayPixels> Size)
{
    /// <summary>Helper to construct and validate a client extent before calling <see cref="ForClient"/>.</summary>
    public static Extent16<DisplayPixels> ClientSize(int width, int height)
    {
        Ensure.AtLeastZero(width);
        Ensure.AtLeastZero(height);
        // Extent16 holds ushort, so larger sizes throw instead of being truncated.
        ArgumentOutOfRangeException.ThrowIfGreaterThan(width, ushort.MaxValue);
        ArgumentOutOfRangeException.ThrowIfGreaterThan(height, ushort.MaxValue);
        return new Extent16<DisplayPixels>((ushort)width, (ushort)height);
    }

    /// <summary>Largest integer scale that still fits the client (minimum 1×), centered.</summary>
    public static DisplayViewport ForClient(Extent16<DisplayPixels> client)
    {
        // Each axis is floored separately and the smaller wins: 1280×720 gives min(4, 3) = 3, a
        // 897×672 picture. Below 299×224 the scale stays 1 and the picture overhangs the client.
        var scale = Math.Max(1, Math.Min(client.X / 299, client.Y / 224));
        return Centered(client, Scaled(299, scale));
    }

    private static Extent16<DisplayPixels> Scaled(int unitWidth, int scale) =>
        checked(new Extent16<DisplayPixels>((ushort)(unitWidth * scale), (ushort)(224 * scale)));

    /// <summary>
    /// Integer halving drops an odd leftover pixel: 1280×720 at 3× gives offset (191, 24). An
    /// overhanging picture gets a negative offset.
    /// </summary>
    private static DisplayViewport Centered(Extent16<DisplayPixels> client, Extent16<DisplayPixels> picture) =>
        new(
            checked(new Offset16<DisplayPixels>(
                (short)((client.X - picture.X) / 2),
                (short)((client.Y - picture.Y) / 2))),
            picture);
}
