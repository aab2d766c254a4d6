using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// One Phantoon flame that hangs until its wait counts down.
/// </summary>
internal sealed partial class PhantoonRainFlameState : EnemyProjectileState
{
    /// <summary>The countdown until the flame wakes.</summary>
    internal BossCountdown HangWait { get; }

    /// <summary>Whether the flame falls.</summary>
    internal bool Falls { get; set; }

    public PhantoonRainFlameState(int hangUpdates)
    {
        // The flame hangs for hangUpdates counts of its countdown; Falls stays false until
        // something sets it.
        HangWait = BossCountdown.Lasting(hangUpdates);
    }
}
