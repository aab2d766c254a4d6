using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Bomb Torizo's low-health explosion positions, added to the body's position: the gut position
/// (12, -8) and the face position (16, -20).
/// </summary>
internal static partial class BombTorizoAttackDefinitions
{
    /// <summary>
    /// The gut explosion's added position, playfield pixels, mirrored horizontally unless the
    /// body faces right.
    /// </summary>
    internal static readonly Offset16<RoomPixels> GutExplosion = new Offset16<RoomPixels>(12, -8);

    /// <summary>
    /// The face explosion's added position, playfield pixels, mirrored horizontally unless the
    /// body faces right.
    /// </summary>
    internal static readonly Offset16<RoomPixels> FaceExplosion = new Offset16<RoomPixels>(16, -20);
}
