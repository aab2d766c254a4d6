using System.IO;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Bomb Torizo's attack positions.
/// </summary>
internal static partial class BombTorizoAttacks
{
    /// <summary>
    /// Bomb Torizo's low-health explosion position, playfield pixels: the gut or the face, by the
    /// explosion site. The position is mirrored horizontally unless the body faces right.
    /// </summary>
    /// 
    /// <param name="site">The explosion site.</param>
    /// <param name="facing">The body's facing direction.</param>
    ///
    /// <exception cref="InvalidDataException">
    /// <paramref name="site"/> is neither the gut nor the face.
    /// </exception>
    internal static Offset16<RoomPixels> LowHealthExplosion(
        BombTorizoExplosionSite site,
        HorizontalDirection facing)
    {
        // An undefined site value, such as one cast from an out-of-range number, reaches the throw
        // arm instead of falling back to a position.
        var position = site switch
        {
            BombTorizoExplosionSite.Gut => BombTorizoAttackDefinitions.GutExplosion,
            BombTorizoExplosionSite.Face => BombTorizoAttackDefinitions.FaceExplosion,
            _ => throw new InvalidDataException(
                $"Bomb Torizo low-health explosion site {site} is neither the gut nor the face.")
        };

        // Every direction except Right mirrors, so only Right keeps the stored offsets. For
        // example, the gut (12, -8) facing left becomes (-12, -8).
        return facing != HorizontalDirection.Right ?
            position.MirroredX() :
            position;
    }
}
