using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Runtime;

public abstract partial record GameplayUpdateTransition {
    /// <summary>
    /// Private so only records nested in this type can derive, keeping the set of transition kinds
    /// closed to outside code.
    /// </summary>
    private GameplayUpdateTransition() {
    }

    public sealed record Stays : GameplayUpdateTransition {
    }

    public sealed record TimeUp : GameplayUpdateTransition {
    }

    public sealed record LeavesZebes : GameplayUpdateTransition {
    }

    public sealed record MapStationPause : GameplayUpdateTransition {
    }

    public sealed record Pause : GameplayUpdateTransition {
    }

    public sealed record CeresDeparture : GameplayUpdateTransition {
    }

    public sealed record Door(DoorDefinition Entered) : GameplayUpdateTransition {
    }
}
