/*
 * Models a door transition's stage as a small hierarchy: two shared resting instances mark
 * inactive and complete, and a door-entered stage pairs a door with the stage it was entered from.
 * A stage's phase is found by following that link back to a resting stage.
 */
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Runtime;

internal abstract partial class DoorTransitionStage
{
    protected DoorTransitionStage()
    {
    }

    internal sealed partial class DoorEntered : DoorTransitionStage
    {
        public DoorEntered(DoorDefinition door, DoorTransitionStage resting)
        {
            Door = door;
            EnteredFrom = resting;
        }

        internal DoorDefinition Door { get; }

        internal DoorTransitionStage EnteredFrom { get; }

        /// <summary>
        /// Adds no phase of its own. It reports the phase of the stage it was entered from, and
        /// resolves recursively if that stage is also door-entered.
        /// </summary>
        internal override DoorTransitionPhase Phase => EnteredFrom.Phase;
    }

    private sealed partial class Resting : DoorTransitionStage
    {
        public Resting(DoorTransitionPhase phase)
        {
            Phase = phase;
        }

        internal override DoorTransitionPhase Phase { get; }
    }

    /// <summary>
    /// No door transition is active.
    /// </summary>
    internal static DoorTransitionStage Inactive { get; } = new Resting(new DoorTransitionPhase.Inactive());

    /// <summary>
    /// The door transition has completed.
    /// </summary>
    internal static DoorTransitionStage Complete { get; } = new Resting(new DoorTransitionPhase.Complete());

    internal abstract DoorTransitionPhase Phase { get; }
}
