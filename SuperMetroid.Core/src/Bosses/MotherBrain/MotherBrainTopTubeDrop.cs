using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The body image that runs along one of the tube piece's surfaces.
/// </summary>
/// <remarks>
/// ROM topics: RAM map 7E1498-7E1497 (top tube, projectile numbers 0, 1, 6, 7, 9), 7E1498-7E14AF
/// (tube and tail); "Mother Brain's cannon" routines.
///
/// Entry state: inactive slot.
/// Exit state: the original's eight-frame fuse is gone. The slot is active and seeded with its
/// enemy kind, `Body` part, body center, projectile direction, and the outside tile cleanup; the
/// caller then waits one pass and steps the same pass that finished the fuse.
/// Persists: the crawler kind (`0x06`, `0x09`, `0x07`), the painted segment, and the wait.
/// Preconditions: the fuse initialized its shared block and timer.
/// </remarks>
internal sealed partial record MotherBrainTopTubeDrop(
    RoomEnemyProjectileKind Kind,
    MotherBrainTopTubeSegment Segment,
    Position16<RoomPixels> Start,
    RoomObjectSpawnRequest<MotherBrainRoomMutation> Clears,
    int WaitAfterUpdates) :
    MotherBrainFollowedTubeDrop(Clears, WaitAfterUpdates)
{
    /// <summary>
    /// Double dispatch: hands this drop to the reaction set's top-tube handler, so callers never
    /// switch on the concrete drop type.
    /// </summary>
    internal override void React<TContext>(
        MotherBrainTubeDropReactions<TContext> reactions,
        TContext context) =>
        Ensure.NotNull(reactions, nameof(reactions)).Top(this, context);
}

/// <summary>
/// Per-slot state for a top tube projectile; it adds only the dust flag to the shared projectile
/// state.
/// </summary>
internal sealed partial class MotherBrainTopTubeState : EnemyProjectileState
{
    public MotherBrainTopTubeState()
    {
    }

    /// <summary>
    /// Starts true, so every new slot owes one dust effect until its handler clears the flag.
    /// </summary>
    internal bool DustPending { get; set; } = true;
}
