namespace SuperMetroid.Core.Enemies;

using SuperMetroid.Core.Spatial;

/// <summary>
/// Record equality compares Hitboxes by reference, not by element contents.
/// </summary>
internal readonly partial record struct EnemyCollisionComponent(
    Offset16<RoomPixels> Offset,
    IReadOnlyList<EnemyCollisionHitbox> Hitboxes
);
