namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Spatial;

/// <summary>
/// Where a shot leaves Samus, from whether she is running and the
/// direction of the shot.
/// </summary>
internal static partial class SamusMuzzleOrigins
{
    /// <summary>
    /// The muzzle at which a shot leaves Samus, with whether she is
    /// running and her cardinal or diagonal direction.
    /// </summary>
    internal static Offset16<RoomPixels> Read(
        bool running, SamusProjectileDirection direction)
    {
        // Only the table depends on running; both stances use the same direction lookup.
        return (running
            ? SamusMuzzleOriginDefinitions.Running
            : SamusMuzzleOriginDefinitions.Standing).For(direction);
    }
}
