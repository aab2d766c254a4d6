using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The animation loops a level's tile artwork hosts while the room is in play.
/// Tile artwork lives in the level's shared graphics page, so these loops belong to the level rather
/// than the room that happens to be on screen: the Crateria surface's elevator carriages and
/// the Wrecked Ship's zebes-ship lights and save point.
/// Two sources feed the set. Entering from a pipe lobby starts the effects that pipe's <see cref="RoomFxTable"/>
/// entry names, while a door the player confirms into its destination starts the effects its
/// <see cref="RoomSetupDefinition"/> names first. 
/// A loop that waits until the area's guardian falls lives in <see cref="awaitingAreaBoss"/> until <see cref="Step"/> sees
/// the defeat, and a door's setup starts the carriage's <see cref="doorTreadmill"/>.
/// The state belongs to the level gameplay because the deterministic
/// harness resumes it from a validated checkpoint.
/// </summary>
/// <remarks>Tile artwork always remains compositable from ROM: a stopped loop already paints its first frame.</remarks>
public sealed partial class RoomBlockAnimations
{
    /// <summary>
    /// The door's setup's animation, which keeps playing until the room leaves the level.
    /// </summary>
    private AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue>? doorTreadmill;

    /// <summary>
    /// Every animation an entered level's effects select, still playing.
    /// </summary>
    /// <remarks>
    /// Serialized rather than rebuilt from the destination: a door's setup flips its segments and starts its loop only after
    /// <see cref="SuperMetroid.Core.World.WorldSessionSnapshot.Capture"/> has run, so rebuilding an open door could start the same
    /// loop twice.
    /// </remarks>
    internal readonly List<AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue>> effectAnimations = [];
    /// <summary>
    /// Loops that Pass holds still until a Step reports the area boss defeated. A loop leaves this
    /// set on its first defeated pass and is never held again, even if a later Step passes false.
    /// </summary>
    private readonly HashSet<AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue>> awaitingAreaBoss = [];

    /// <summary>
    /// Starts the selected effects' animations for an entered level.
    /// Idempotent, since every room of a level stacked or entered through a loading-area boundary builds its own gameplay.
    /// </summary>
    public RoomBlockAnimations(RoomFxSelection fx, DoorDefinition door)
    {
        // A null fx, or a null selection, leaves the level with no effect loops. The door
        // treadmill can still be started later.
        var selection = fx?.Select(door);
        if (selection is null)
            return;

        foreach (var animation in selection.BlockAnimations)
            effectAnimations.Add(Start(animation));
    }

    /// <summary>
    /// Starts the door treadmill.
    /// Stamping the carriage's closed second or third segment paints the treadmill's first frame, and the loop starting on the
    /// segment's fourth name turns the carriage.
    /// </summary>
    /// <exception cref="InvalidOperationException">A second call: only one door's setup drives a level's treadmill.</exception>
    public void StartDoorTreadmill(WreckedShipTreadmillDirection direction)
    {
        // The running treadmill is kept: a second call changes nothing before it throws.
        if (doorTreadmill is not null)
            throw new InvalidOperationException(
                $"A door's setup already started the {doorTreadmill.Playback.PlayingSegment} treadmill.");

        doorTreadmill = Start(BlockAnimationLoops.Treadmill(direction));
    }

    /// <summary>
    /// Samus is in a room of the level. Animates every effect over its tile data.
    /// </summary>
    public void Step(bool areaBossDefeated, ArtworkFrameSelections frames)
    {
        // Checked before any loop advances, so a null frames never leaves some loops stepped and
        // others not.
        Ensure.NotNull(frames, nameof(frames));

        // Effect loops are passed in the order they were started, always before the treadmill.
        foreach (var animation in effectAnimations)
            Pass(animation, areaBossDefeated, frames);

        if (doorTreadmill is not null)
            Pass(doorTreadmill, areaBossDefeated, frames);
    }
    private AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue> Start(BlockAnimation animation)
    {
        var loop = BlockAnimationLoops.Start(animation);
        // Registering here puts every loop, the treadmill included, behind the same boss gate in
        // Pass.
        if (BlockAnimationLoops.WaitsForAreaBoss(animation))
            awaitingAreaBoss.Add(loop);

        return loop;
    }

    private void Pass(AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue> loop, bool areaBossDefeated, ArtworkFrameSelections frames)
    {
        if (awaitingAreaBoss.Contains(loop))
        {
            if (!areaBossDefeated)
                return;

            // Released once, so later passes skip the gate for this loop.
            awaitingAreaBoss.Remove(loop);
        }

        BlockAnimationLoops.Pass(loop, frames);
    }
}
