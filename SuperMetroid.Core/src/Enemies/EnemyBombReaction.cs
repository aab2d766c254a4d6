using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies;

/// <summary>How a <c>BeamHits_NoActionButFrozenResponse</c> arm reacts to a bomb.</summary>
internal sealed partial class EnemyBombReaction : IStateGraphNode
{
    /// <summary>The always-run first branch. <see langword="null"/> rejects nothing.</summary>
    internal Func<EnemyBombContext, bool>? Rejects { get; init; }

    /// <summary>
    /// Defaults to true, so a reaction built with new(), like PlainCommon, runs the generic death.
    /// </summary>
    internal bool RunsGenericDeath { get; init; } = true;

    /// <summary>Whether the bomb hit-burst is shown. Receives hit context for enemy-specific patterns.</summary>
    internal Func<EnemyBombHitContext, bool> ShowsHitBurst { get; init; } = AlwaysShowsHitBurst;

    /// <summary>
    /// Default gate for ShowsHitBurst, so reactions that don't set it always show the burst.
    /// </summary>
    internal static bool AlwaysShowsHitBurst(EnemyBombHitContext context) => true;

    /// <summary>Reusable gate for enemies whose bomb tail action suppresses growing bomb bursts.</summary>
    internal static bool NeverShowsHitBurst(EnemyBombHitContext context) => false;

    /// <summary>
    /// Both hooks are optional and stay unset in PlainCommon.
    /// </summary>
    internal Action<EnemyBombHitContext>? BeforeCommon { get; init; }
    internal Action<EnemyBombHitContext>? AfterCommon { get; init; }

    /// <summary>Reaction with no per-enemy side effects at all.</summary>
    internal static EnemyBombReaction PlainCommon { get; } =
        new();
}
