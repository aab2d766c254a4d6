/*
 * Keeps a Dachora's retained echoes, with at most one entry for each place.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.Animals;

/// DachoraEnemyState node owning retained echoes.
internal sealed partial class DachoraEchoTrail
{
    private readonly List<DachoraTrailEcho> _joined = [];
    internal IReadOnlyList<DachoraTrailEcho> Joined => _joined;

    internal DachoraEchoEntity Join(DachoraEchoEntity echo)
    {
        var joining = new DachoraTrailEcho(Ensure.NotNull(echo).Place, echo.State);
        // Entries are matched by Place reference, so joining again at the same place replaces that
        // entry instead of adding a second one.
        var owned = _joined.FindIndex(joined => ReferenceEquals(joined.Place, joining.Place));
        if (owned < 0)
            _joined.Add(joining);
        else
            _joined[owned] = joining;
        return echo;
    }
}
