using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

// A drool projectile that keeps the mouth point it was spawned from.
internal sealed partial class MotherBrainDroolState : MotherBrainProjectileState
{
    /// <summary>
    /// The mouth point is fixed at spawn and kept for the projectile's whole life.
    /// </summary>
    public MotherBrainDroolState(MotherBrainEnemyState motherBrain, Offset16<RoomPixels> mouthPoint) : base(motherBrain) => MouthPoint = mouthPoint;
    internal Offset16<RoomPixels> MouthPoint { get; }
}
