using System.IO;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Cacatac;

/// <summary>The per-tick movement of a spike, by facing.</summary>
internal static partial class CacatacSpikes
{
    /// <summary>A spike's velocity in a direction: a horizontal or vertical facing moves one axis at the
    /// cardinal speed; a diagonal facing moves both axes at the diagonal speed.</summary>
    internal static PixelVelocity<RoomPixels> Velocity(CacatacSpikeDirection direction)
    {
        var cardinal = CacatacProjectileDefinitions.CardinalSpeed;
        var diagonal = CacatacProjectileDefinitions.DiagonalSpeed;
        var none = SignedEightEight.Zero;
        // An integer cast to this enum outside the ten members reaches the discard arm and throws
        // instead of producing a zero velocity.
        return direction switch
        {
            CacatacSpikeDirection.LeftFacingUp or CacatacSpikeDirection.LeftFacingDown =>
                new PixelVelocity<RoomPixels>(-cardinal, none),
            CacatacSpikeDirection.RightFacingUp or CacatacSpikeDirection.RightFacingDown =>
                new PixelVelocity<RoomPixels>(cardinal, none),
            CacatacSpikeDirection.Up => new PixelVelocity<RoomPixels>(none, -cardinal),
            CacatacSpikeDirection.Down => new PixelVelocity<RoomPixels>(none, cardinal),
            CacatacSpikeDirection.UpLeft => new PixelVelocity<RoomPixels>(-diagonal, -diagonal),
            CacatacSpikeDirection.UpRight => new PixelVelocity<RoomPixels>(diagonal, -diagonal),
            CacatacSpikeDirection.DownLeft => new PixelVelocity<RoomPixels>(-diagonal, diagonal),
            CacatacSpikeDirection.DownRight => new PixelVelocity<RoomPixels>(diagonal, diagonal),
            _ => throw new InvalidDataException(
                $"Cacatac spike direction {direction} is outside the ten spike directions."),
        };
    }
}
