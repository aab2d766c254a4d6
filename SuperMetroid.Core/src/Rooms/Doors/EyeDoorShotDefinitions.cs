using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The shot definitions the eye doors answer: every projectile family, by how it hits one.</summary>
internal static partial class EyeDoorShotDefinitions
{
    /// <summary>
    /// Only missiles and super missiles have entries; the indexer throws KeyNotFoundException for
    /// any other family, so look it up with TryGetValue.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusProjectileFamily, EyeDoorHit> Hits =
        new Dictionary<SamusProjectileFamily, EyeDoorHit>
        {
            // Missiles count toward the door's hits.
            [SamusProjectileFamily.Missile] = EyeDoorHit.Counts,
            // Super missiles destroy the door at once.
            [SamusProjectileFamily.SuperMissile] = EyeDoorHit.DestroysAtOnce,
        };
}
