/*
 * Holds the sprite-part arrays for projectile frames, program frames and Ceres elevator arrival
 * poses, and returns a frame's parts from a catalog's selection, throwing InvalidDataException
 * when the frame is absent.
 */
using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies;

internal sealed partial record EnemyProjectileSpritemapSelection(
    Dictionary<EnemyProjectileFrameId, SpritePart[]> Frames,
    Dictionary<EnemyProjectileFrameId, SpritePart[]> ProgramFrames,
    Dictionary<CeresElevatorArrivalPose, SpritePart[]> ElevatorArrival);

internal static partial class EnemyProjectileSpritemaps
{
    /// <summary>
    /// Reads only the Frames table, while GetProgramFrame reads the separate ProgramFrames table,
    /// so one frame id may resolve in one table and not the other.
    /// </summary>
    internal static ReadOnlyMemory<SpritePart> Get(
        EnemyProjectileSpritemapCatalog catalog,
        EnemyProjectileFrameId frame)
    {
        if (!catalog.selection.Frames.TryGetValue(frame, out var parts))
            throw new InvalidDataException(
                $"Installed enemy projectile has no composition {frame}.");
        // The array converts implicitly to ReadOnlyMemory, so callers cannot write through the
        // returned view.
        return parts;
    }

    internal static ReadOnlyMemory<SpritePart> GetProgramFrame(
        EnemyProjectileSpritemapCatalog catalog,
        EnemyProjectileFrameId frame)
    {
        if (!catalog.selection.ProgramFrames.TryGetValue(
                frame,
                out var parts))
            throw new InvalidDataException(
                $"Installed enemy projectile has no program frame {frame}.");
        return parts;
    }
}
