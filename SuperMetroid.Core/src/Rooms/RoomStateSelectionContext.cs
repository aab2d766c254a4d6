using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms;

/// <summary>
/// The progress facts a room's state-selection rules are evaluated against.
/// </summary>
public sealed partial record RoomStateSelectionContext(
    ProgressSet<StoryEvent> Events,
    DefeatedBosses          DefeatedBosses,
    bool                    HasMorphBallAndMissiles,
    bool                    HasPowerBombs) : IStateGraphNode
{
    /// <summary>The story events set so far.</summary>
    public ProgressSet<StoryEvent> Events { get; } = Ensure.NotNull(Events, nameof(Events));

    /// <summary>Whether <paramref name="storyEvent"/> is set.</summary>
    public bool IsEventSet(StoryEvent storyEvent) => Events.Contains(storyEvent);

    /// <summary>Whether any of <paramref name="bosses"/> is dead.</summary>
    public bool IsBossDead(DefeatedBosses bosses) => (DefeatedBosses & bosses) != 0;
}
