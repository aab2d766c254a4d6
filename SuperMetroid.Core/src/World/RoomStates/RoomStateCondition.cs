using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// What a room state branch asks of the game before it is chosen: a story event, a beaten boss,
/// or Samus's morph ball and missiles, or her power bombs. Conditions compare by value.
/// </summary>
public sealed partial record RoomStateCondition
{
    public enum Kind
    {
        Event,
        BossDead,
        MorphBallAndMissiles,
        PowerBombs,
    }

    private RoomStateCondition(Kind condition, StoryEvent storyEvent = default, DefeatedBosses bosses = default)
    {
        Condition = condition;
        StoryEvent = storyEvent;
        Bosses = bosses;
    }

    public Kind Condition { get; }

    /// <summary>The story event an Event condition asks for.</summary>
    public StoryEvent StoryEvent { get; }

    /// <summary>The bosses a BossDead condition asks to be beaten.</summary>
    public DefeatedBosses Bosses { get; }

    public static RoomStateCondition Event(StoryEvent storyEvent) => new(Kind.Event, storyEvent: storyEvent);

    public static RoomStateCondition BossDead(DefeatedBosses bosses) => new(Kind.BossDead, bosses: bosses);

    public static RoomStateCondition MorphBallAndMissiles { get; } = new(Kind.MorphBallAndMissiles);

    public static RoomStateCondition PowerBombs { get; } = new(Kind.PowerBombs);

    public bool IsMet(RoomStateSelectionContext selection)
    {
        Ensure.NotNull(selection);
        return Condition switch
        {
            Kind.Event => selection.IsEventSet(StoryEvent),
            Kind.BossDead => selection.IsBossDead(Bosses),
            Kind.MorphBallAndMissiles => selection.HasMorphBallAndMissiles,
            Kind.PowerBombs => selection.HasPowerBombs,
            _ => throw new InvalidOperationException($"Undefined room state condition {Condition}."),
        };
    }
}
