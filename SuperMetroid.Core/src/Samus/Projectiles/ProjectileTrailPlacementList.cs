using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Identifies one compact <c>$90:CA87</c> trailing-projectile list column.
/// </summary>
/// <param name="Family">The resolved trailing-projectile family.</param>
/// <param name="Course">The upward / level / downward list column.</param>
internal readonly partial record struct ProjectileTrailPlacementList(
    ProjectileTrailFamily Family,
    ProjectileTrailCourse Course);
