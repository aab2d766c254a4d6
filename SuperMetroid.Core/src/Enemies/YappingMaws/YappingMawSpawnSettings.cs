using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.YappingMaws;

/// <summary>
/// Attack gives the vertical direction the maw reaches toward, matching its ceiling or floor mount.
/// </summary>
internal sealed partial record YappingMawSpawnSettings(
    int ActivationDistance,
    VerticalDirection Attack
) : EnemySpawnSettings;
