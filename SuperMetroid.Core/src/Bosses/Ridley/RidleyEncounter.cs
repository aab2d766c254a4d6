/*
 * Records whether Ridley is present in a Lower Norfair or Ceres encounter, and passes the Ceres
 * escape status through to the enemy session it wraps.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyEncounter : IStateGraphNode, ICeresEscapeStatus
{
    private readonly EnemySession _session;
    internal RidleyEncounter(EnemySession session) => _session = Ensure.NotNull(session, nameof(session));
    internal bool RidleyPresent { get; private set; }
    internal int ExploredArenaMapRows { get; private set; }
    internal CeresRidleyAttachment? CeresRidley { get; private set; }
    /// <summary>
    /// The status lives on the session, so every read and write goes to it.
    /// </summary>
    public CeresEscapeStatus CeresStatus
    {
        get => _session.CeresStatus;
        set => _session.CeresStatus = value;
    }
    internal void BeginLowerNorfair()
    {
        RidleyPresent = true;
        ExploredArenaMapRows = 2;
    }
    internal void BeginCeres(RoomEnemyPlace body, CeresRidleyState ridley)
    {
        // Both arguments are null-checked first, so a null throws before RidleyPresent is set.
        CeresRidley = new(Ensure.NotNull(body, nameof(body)), Ensure.NotNull(ridley, nameof(ridley)));
        RidleyPresent = true;
    }
}
