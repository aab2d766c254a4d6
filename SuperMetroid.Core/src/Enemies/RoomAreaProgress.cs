/*
 * Forwards every progress protocol member to the shared game state and stores nothing locally.
 * Story events and the Zebetite count are game-wide, while boss checks and records are scoped to
 * the area fixed at construction.
 */
#region Namespaces

using SuperMetroid.Core.Progression;

#endregion

namespace SuperMetroid.Core.Enemies;

/// <summary>Adapts shared game state to the enemy AI progress protocols for an active room area.</summary>
internal sealed partial class RoomAreaProgress(SharedGameState system, AreaId area)
    : IStoryEvents, IDefeatedBossesRecorder, IDefeatedBossesReader, IZebetiteProgress
{
    /// <summary>
    /// Both the getter and the setter go straight to system.Progress each time, so no local copy
    /// can go stale.
    /// </summary>
    public int ZebetitesDestroyed
    {
        get => system.Progress.ZebetitesDestroyed;
        set => system.Progress.ZebetitesDestroyed = value;
    }

    public bool Has(StoryEvent storyEvent) => system.HasEvent(storyEvent);
    public void Set(StoryEvent storyEvent) => system.SetEvent(storyEvent);
    public bool IsDefeated(DefeatedBosses bosses) => system.HasDefeatedAnyOf(area, bosses);
    public void SetDefeated(DefeatedBosses bosses) => system.RecordBossesDefeated(area, bosses);
}
