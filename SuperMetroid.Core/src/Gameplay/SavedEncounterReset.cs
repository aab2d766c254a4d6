/*
 * Immutable record of boss areas, cleared story events and cleared locked doors, each a required
 * read-only list whose init passes the value through Ensure.NotNull before storing it.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Gameplay;

[StateGraph]
public sealed partial record SavedEncounterReset
{
    [StateGraph(0)]
    public required IReadOnlyList<AreaId> BossAreas { get; init => field = Ensure.NotNull(value, nameof(value)); }
    [StateGraph(1)]
    public required IReadOnlyList<StoryEvent> ClearedEvents { get; init => field = Ensure.NotNull(value, nameof(value)); }
    [StateGraph(2)]
    public required IReadOnlyList<LockedDoor> ClearedDoors { get; init => field = Ensure.NotNull(value, nameof(value)); }
}
