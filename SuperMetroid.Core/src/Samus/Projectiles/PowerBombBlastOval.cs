using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>A coloured power bomb blast oval around a centre in room pixels.</summary>
public readonly partial record struct PowerBombBlastOval(Position16<RoomPixels> Centre, Extent16<RoomPixels> Radii, RgbColor Colour)
{
    /// <summary>Creates an oval whose vertical radius is derived from the horizontal radius.</summary>
    public static PowerBombBlastOval Of(Position16<RoomPixels> centre, int horizontalRadius, RgbColor colour)
        => new(centre, new Extent16<RoomPixels>(horizontalRadius, VerticalRadius(horizontalRadius)), colour);

    /// <summary>Vertical radius as three quarters of the horizontal radius.</summary>
    public static int VerticalRadius(int horizontalRadius) => horizontalRadius * 3 / 4;
}
