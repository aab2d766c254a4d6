using System.Linq;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Progression;

public sealed partial class PersistentProgress
{
    /// <summary>
    /// The persisted progress sets, deep-copied by <see cref="CopyFrom"/>.
    /// The scalar and dictionary-held state is handled explicitly.
    /// </summary>
    public ProgressSet<StoryEvent> Events { get; } =
        new(StoryEvents);

    public ProgressSet<ItemLocation> CollectedItems { get; } =
        new(ItemLocationDefinitions.All);

    public ProgressSet<LockedDoor> OpenedDoors { get; } =
        new(LockedDoorDefinitions.All);

    /// <summary>
    /// Only usable stations are members of this set, whereas collected items and opened doors are
    /// built over every definition.
    /// </summary>
    public ProgressSet<LoadStation> UsedStations { get; } =
        new(LoadStationDefinitions.Usable);

    /// <summary>
    /// The event keys in the stable order used by the saved event set.
    /// </summary>
    private static readonly StoryEvent[] StoryEvents =
        Ensure.EveryMemberOnce(StoryEventKeys.SavedOrder, "StoryEventKeys.SavedOrder")
            .ToArray();
}
