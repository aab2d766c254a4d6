using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// A centered rectangle for one fragment of a scattering shot.
/// </summary>
internal readonly partial record struct EnemyProjectileScatter(
    Extent16<RoomPixels> Span,
    Extent16<RoomPixels> Center);
