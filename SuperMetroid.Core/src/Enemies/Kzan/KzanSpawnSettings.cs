using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Kzan;

/// <summary>
/// Kzan spawn settings besides the shared spawn settings.
/// </summary>
/// <param name="FallSpeed">Fall speed.</param>
/// <param name="FallWait">Wait before falling.</param>
/// <param name="FallDistance">Fall distance.</param>
internal sealed partial record KzanSpawnSettings(
    SignedSixteenSixteen FallSpeed,
    int FallWait,
    int FallDistance
) : EnemySpawnSettings;
