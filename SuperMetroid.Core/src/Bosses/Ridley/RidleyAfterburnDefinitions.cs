using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The enemy projectile's shared flight velocity (AInit's <c>$8F,$0E</c>) — one octet at
/// <see cref="SignedEightEight.FromPixels"/>'s magnitude without changing a flight's course
/// (Oblaria.asm; <see cref="SharedWaveCadence"/>'s gate reads this without the rest of
/// <c>EnemyProjectileDefinitions</c>'s seed and burnout choice).
/// </summary>
internal static partial class RidleyAfterburnDefinitions
{
    /// <summary>The flight's right motion (one axis at a time, the ROM's travel).</summary>
    internal static PixelVelocity<RoomPixels> Right => new(Speed, SignedEightEight.Zero);

    /// <summary>The flight's left motion.</summary>
    internal static PixelVelocity<RoomPixels> Left => new(-Speed, SignedEightEight.Zero);

    /// <summary>The flight's upward motion.</summary>
    internal static PixelVelocity<RoomPixels> Up => new(SignedEightEight.Zero, -Speed);

    /// <summary>The flight's downward motion.</summary>
    internal static PixelVelocity<RoomPixels> Down => new(SignedEightEight.Zero, Speed);

    /// <summary>
    /// Each direction puts this magnitude on one axis and zero on the other, for example Left =
    /// (−14, 0) and Up = (0, −14), where negative y is up. The properties read Speed on each call,
    /// so they can be declared above it.
    /// </summary>
    private static readonly SignedEightEight Speed = SignedEightEight.FromPixels(14);
}
