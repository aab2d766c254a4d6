using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>
/// Spawn parameters for <see cref="BabyTurtle"/>.
/// </summary>
internal sealed partial record BabyTurtleSpawnSettings(HorizontalDirection Heading) : EnemySpawnSettings;
