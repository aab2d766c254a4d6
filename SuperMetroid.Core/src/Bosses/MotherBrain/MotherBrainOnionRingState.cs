/*
 * Onion Ring projectile state whose MouthWait countdown is created from the update count given at
 * construction.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Spatial;

internal sealed partial class MotherBrainOnionRingState : MotherBrainProjectileState
{
    public MotherBrainOnionRingState(MotherBrainEnemyState motherBrain, int mouthWaitUpdates) : base(motherBrain)
    {
        MouthWait = BossCountdown.Lasting(mouthWaitUpdates);
    }

    internal BossCountdown MouthWait { get; }
}
