using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FaceBlocks;

/// <summary>
/// Per-placement data. The entity passes it unchanged to the main AI each frame.
/// </summary>
internal sealed partial record FaceBlockSpawnSettings(
    int TriggerDistance,
    HorizontalDirection Facing)
    : EnemySpawnSettings;
