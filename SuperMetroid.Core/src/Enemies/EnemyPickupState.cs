using SuperMetroid.Core.Enemies.Deaths;

namespace SuperMetroid.Core.Enemies;

/// <summary>A pickup's state: <see cref="EnemyDeathAndDropState" /> plus the pickup's kind and
/// the frames it stays before despawning.</summary>
internal partial class EnemyPickupState : EnemyDeathAndDropState, IStateGraphNode {
    public EnemyPickupState(EnemyPickupKind kind, int lifetime) {
        Kind = kind;
        // The frame count becomes a countdown once, here. Neither Kind nor Lifetime has a setter
        // afterwards.
        Lifetime = UpdateCountdown.For(lifetime);
    }


    internal EnemyPickupKind Kind { get; }

    internal UpdateCountdown Lifetime { get; }
}
