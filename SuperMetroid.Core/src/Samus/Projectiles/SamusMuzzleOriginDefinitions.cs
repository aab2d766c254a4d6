/*
 * Two fixed tables of ten muzzle offsets each, one for a standing and one for a running Samus,
 * built once as static readonly fields. SamusMuzzleOrigins.Read uses Running when its flag is set
 * and Standing otherwise, then looks up the shot direction with For.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Spatial;

/// <summary>
/// The direction-to-muzzle tables for a standing and a running Samus,
/// in room pixels.
/// </summary>
internal static partial class SamusMuzzleOriginDefinitions
{
    /// <summary>
    /// The standing column. Its first, fifth, sixth and last offsets equal Running's, so only the
    /// other six change with pose; for example, (13, -13) here becomes (15, -16) when running.
    /// </summary>
    internal static readonly SamusProjectileDirectionMap<Offset16<RoomPixels>>
        Standing = new SamusProjectileDirectionMap<Offset16<RoomPixels>>(
            new Offset16<RoomPixels>(2, -8), new Offset16<RoomPixels>(13, -13),
            new Offset16<RoomPixels>(11, 1), new Offset16<RoomPixels>(13, 4),
            new Offset16<RoomPixels>(2, 13), new Offset16<RoomPixels>(-5, 13),
            new Offset16<RoomPixels>(-14, 4), new Offset16<RoomPixels>(-11, 1),
            new Offset16<RoomPixels>(-19, -19), new Offset16<RoomPixels>(-2, -8));

    /// <summary>
    /// The running column.
    /// </summary>
    internal static readonly SamusProjectileDirectionMap<Offset16<RoomPixels>>
        Running = new SamusProjectileDirectionMap<Offset16<RoomPixels>>(
            new Offset16<RoomPixels>(2, -8), new Offset16<RoomPixels>(15, -16),
            new Offset16<RoomPixels>(15, -2), new Offset16<RoomPixels>(13, 1),
            new Offset16<RoomPixels>(2, 13), new Offset16<RoomPixels>(-5, 13),
            new Offset16<RoomPixels>(-13, 1), new Offset16<RoomPixels>(-13, -2),
            new Offset16<RoomPixels>(-15, -16), new Offset16<RoomPixels>(-2, -8));
}
