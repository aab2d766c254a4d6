/*
 * Bundles three collaborators into one object that is passed around internally: the
 * frames-beyond-animation helper, the projectile overreads and the straddled-terrain helper. Each
 * is set once at construction and read back through an internal getter.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus;

public sealed partial class SamusOverreadServices
{
    /// <summary>
    /// Each argument passes through Ensure.NotNull before it is stored, and the getters have no
    /// setters, so the stored references stay fixed for the object's lifetime.
    /// </summary>
    internal SamusOverreadServices(
        FramesBeyondAnimation<
            SamusAnimationName,
            SamusAnimationFrame,
            SamusAnimationPlaceName,
            SamusPoseAnimationStep> framesBeyondAnimation,
        SamusProjectileOverreads projectiles,
        StraddledTerrain<RoomTerrainBlock> straddledTerrain)
    {
        FramesBeyondAnimation = Ensure.NotNull(framesBeyondAnimation, nameof(framesBeyondAnimation));
        Projectiles = Ensure.NotNull(projectiles, nameof(projectiles));
        StraddledTerrain = Ensure.NotNull(straddledTerrain, nameof(straddledTerrain));
    }

    internal FramesBeyondAnimation<
        SamusAnimationName,
        SamusAnimationFrame,
        SamusAnimationPlaceName,
        SamusPoseAnimationStep> FramesBeyondAnimation { get; }
    internal SamusProjectileOverreads Projectiles { get; }
    internal StraddledTerrain<RoomTerrainBlock> StraddledTerrain { get; }
}
