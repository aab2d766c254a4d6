namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
/// The three places of one sprouted Magdollite creature: the Head, the Body and the Overlay.
/// </summary>
internal readonly partial record struct MagdolliteComposite(
    RoomEnemyPlace Head,
    RoomEnemyPlace Body,
    RoomEnemyPlace Overlay)
    : IStateGraphNode;
