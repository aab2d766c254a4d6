using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// State shared by every displayed Kraid part: its owning boss, its room placement,
/// its current pose and its phase wait.
/// </summary>
public abstract partial class KraidPartState
{
    /// <summary>
    /// Countdown for the part's current phase.
    /// </summary>
    public BossCountdown PhaseWait { get; } = new();

    private protected KraidPartState(KraidEnemyState kraid, RoomEnemyPlace place)
    {
        Kraid = kraid;
        // Only place is null-checked; kraid is stored as passed.
        Place = Ensure.NotNull(place);
    }

    internal KraidEnemyState Kraid { get; }
    internal RoomEnemyPlace Place { get; }

    /// <summary>
    /// Stays null until Show is first called, since only Show sets it.
    /// </summary>
    internal KraidPartPose? Pose { get; private set; }
    internal EnemyFrameId Show(KraidPartPose pose)
    {
        Pose = pose;
        return pose.Picture;
    }

}
