/*
 * Grey door locks decide, from each frame's inputs, whether a door may open, with one nested
 * variant per condition: bosses defeated in an area, an enemy death count reaching its quota, a
 * story event being set, a statue finishing, or never. RecordUnlocked is a separate hook; the
 * enemy-quota variant overrides it to set a story event.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Doors;

internal abstract partial class GreyDoorLock
{
    internal abstract bool IsUnlocked(RoomObjectFrameInputs frame);

    /// <summary>
    /// No-op by default; override to record progress when the door opens.
    /// </summary>
    internal virtual void RecordUnlocked()
    {
    }

    internal sealed partial class BossDefeated(
        SharedGameState system,
        AreaId area,
        DefeatedBosses bosses) : GreyDoorLock
    {
        internal DefeatedBosses Bosses { get; } = bosses;

        internal override bool IsUnlocked(RoomObjectFrameInputs frame) =>
            system.HasDefeatedAnyOf(area, Bosses);
    }

    internal sealed partial class EnemyDeathQuota(SharedGameState system) : GreyDoorLock
    {
        /// <summary>
        /// The comparison is &gt;=, so overshooting still unlocks: 5 deaths against a quota of 4
        /// opens the door, and a quota of 0 opens it on the first check.
        /// </summary>
        internal override bool IsUnlocked(RoomObjectFrameInputs frame) =>
            frame.EnemyDeaths >= frame.EnemyDeathQuota;

        /// <summary>
        /// Only this lock records a milestone when opening.
        /// </summary>
        internal override void RecordUnlocked() => system.SetEvent(StoryEvent.ZebesAwake);
    }

    internal sealed partial class Never : GreyDoorLock
    {
        /// <summary>
        /// The frame is ignored, so this door stays shut whatever happens.
        /// </summary>
        internal override bool IsUnlocked(RoomObjectFrameInputs frame) => false;
    }

    internal sealed partial class TourianStatueFinished(ITourianStatueProgress statue) : GreyDoorLock
    {
        private readonly ITourianStatueProgress _statue = Ensure.NotNull(statue);

        internal override bool IsUnlocked(RoomObjectFrameInputs frame) => _statue.IsFinished;
    }

    internal sealed partial class EventSet(SharedGameState system, StoryEvent storyEvent) : GreyDoorLock
    {
        internal StoryEvent StoryEvent { get; } = storyEvent;

        /// <summary>
        /// Shared state is queried on every call rather than cached.
        /// </summary>
        internal override bool IsUnlocked(RoomObjectFrameInputs frame) => system.HasEvent(StoryEvent);
    }
}
