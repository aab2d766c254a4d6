/*
 * Holds the mutable state of one Kraid nail: its phase, launch side and velocity, which only code
 * in this assembly can set. It also holds the place of a sibling enemy, fixed at construction.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Nail live state.
/// </summary>
public sealed partial class KraidNailState : KraidAnimatedPartState
{
    internal KraidNailState(KraidEnemyState kraid, RoomEnemyPlace place, RoomEnemyPlace sibling)
        : base(kraid, place, KraidPartSegment.NailLoop)
    {
        // A null sibling place is rejected here, so SiblingPlace is never null afterwards.
        SiblingPlace = Ensure.NotNull(sibling);
    }

    internal RoomEnemyPlace SiblingPlace { get; }

    public KraidNailPhase Phase { get; internal set; }

    public KraidNailLaunchSide LaunchSide { get; internal set; }

    public FixedVector<RoomPixels> NailVelocity { get; internal set; }
}

internal readonly partial record struct KraidNailLedge(int Top, int Left);
