using System.Collections.Frozen;
using System.IO;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Looks up the Torizo's hitboxes by animation frame.</summary>
internal static partial class TorizoCollision
{
    /// <summary>Returns the hitboxes of one Torizo frame; a frame without hitboxes is invalid data.</summary>
    internal static TorizoHitboxList HitboxesAt(EnemyFrameId frame)
    {
        // A frame with no entry throws instead of giving an empty list, so every frame the Torizo
        // animations use needs an entry in FrameHitboxes.
        return TorizoCollisionDefinitions.FrameHitboxes.TryGetValue(frame, out var frameHitboxes)
            ? frameHitboxes
            : throw new InvalidDataException(
                $"Torizo frame {frame} has no hitboxes.");
    }

    #region State Graph Methods

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TorizoCollision)))
        {
            return;
        }
        
        __registry.Name(
            typeof(TorizoCollision),
            new StateGraphName(
                "SuperMetroid.Core.Bosses.Torizo.TorizoCollision",
                []
            )
        );
    }
    #endregion # State Graph Methods
}
