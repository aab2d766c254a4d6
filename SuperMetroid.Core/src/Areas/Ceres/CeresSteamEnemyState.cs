/*
 * Holds one vent's state: a direction and motion fixed at construction, a countdown to activation,
 * and the current animation playback, which may be absent.
 */
#nullable enable annotations

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Areas.Ceres;

// Implements <sec:persistence>
sealed partial class CeresSteamEnemyState : IStateGraphNode
{
    internal CeresSteamEnemyState(CeresSteamWay way, CeresSteamMotion motion)
    {
        Way = Ensure.NotNull(way);
        Motion = Ensure.NotNull(motion);
    }

    internal CeresSteamWay Way { get; }

    public CeresSteamMotion Motion { get; }

    /// <summary>
    /// Set only from inside the assembly, while remaining publicly readable.
    /// </summary>
    public int UpdatesToActivation { get; internal set; }

    internal AnimationPlayback<CeresSteamSegment>? Playback { get; set; }
}
