/*
 * Lists the outcomes a single gameplay update can report as a fixed set of record cases. Only Door
 * carries data: the door definition that was entered.
 */
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Runtime;

public abstract partial record GameplayUpdateTransition {
    /// <summary>
    /// Private, so only the nested cases can derive from this record and code matching on it sees a
    /// fixed set.
    /// </summary>
    private GameplayUpdateTransition() {
    }

    public sealed partial record Stays : GameplayUpdateTransition {
    }

    public sealed partial record TimeUp : GameplayUpdateTransition {
    }

    public sealed partial record LeavesZebes : GameplayUpdateTransition {
    }

    public sealed partial record MapStationPause : GameplayUpdateTransition {
    }

    public sealed partial record Pause : GameplayUpdateTransition {
    }

    public sealed partial record CeresDeparture : GameplayUpdateTransition {
    }

    public sealed partial record Door(DoorDefinition Entered) : GameplayUpdateTransition {
    }
}
