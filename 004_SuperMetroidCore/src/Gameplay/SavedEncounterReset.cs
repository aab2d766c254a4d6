using System.Collections.Generic;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Gameplay;

[StateGraphNode]
public sealed partial record SavedEncounterReset
{
    /// <summary>
    /// Each list is checked at init, so none of the three is ever null; an empty list is still
    /// accepted.
    /// </summary>
    [StateGraphField(0)]
    public required IReadOnlyList<AreaId> BossAreas { get; init => field = Ensure.NotNull(value, nameof(value)); }
    [StateGraphField(1)]
    public required IReadOnlyList<StoryEvent> ClearedEvents { get; init => field = Ensure.NotNull(value, nameof(value)); }
    [StateGraphField(2)]
    public required IReadOnlyList<LockedDoor> ClearedDoors { get; init => field = Ensure.NotNull(value, nameof(value)); }
}
