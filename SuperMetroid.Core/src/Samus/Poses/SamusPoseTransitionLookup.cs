using System.Collections.Concurrent;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Classifies one pose scan.  A chosen candidate may still be row-sensitive (e.g., <see cref="SamusPoseTransition.Still"/>),
/// so callers that apply the edge must distinguish "the pose changes" from "the next row's edge applies."</summary>
[StateGraph]
public abstract partial record SamusPoseTransitionLookup
{
    /// <summary>
    /// The private constructor means only the nested records can derive, so every lookup is a keep,
    /// a fallback or a chosen edge.
    /// </summary>
    private SamusPoseTransitionLookup()
    {
    }

    /// <summary>The selected edge when the scan found one candidate; null for keep/fallback outcomes.</summary>
    public SamusPoseTransition? Transition => this is Chosen selected ? selected.Next : null;

    /// <summary>True only for the single outcome that asks the caller to replay via PoseDefinition.Souce.</summary>
    public bool UsesPoseDefinitionFallback => this is FallingBack;

    /// <summary>
    /// Holds one Chosen per distinct transition. Records compare by value, so an extra instance
    /// built during a concurrent race would still equal the stored one.
    /// </summary>
    [StateGraphIgnore(StateGraphExemption.SharedConcurrentCache)]
    private static readonly ConcurrentDictionary<SamusPoseTransition, SamusPoseTransitionLookup> ChosenTransitions = new();

    /// <summary>
    /// Keeping and FallingBack carry no data, so these two shared instances serve every lookup.
    /// </summary>
    public static SamusPoseTransitionLookup KeepsPose { get; } = new Keeping();
    public static SamusPoseTransitionLookup PoseDefinitionFallback { get; } = new FallingBack();

    /// <summary>One event candidate; one instance per distinct transition keeps boundary comparison allocation-free until we need a new pose case.</summary>
    [StateGraph]
    public sealed partial record Chosen(SamusPoseTransition Next) : SamusPoseTransitionLookup;
    [StateGraph]
    private sealed partial record Keeping : SamusPoseTransitionLookup;
    [StateGraph]
    private sealed partial record FallingBack : SamusPoseTransitionLookup;

    /// <summary>
    /// Repeated scans for the same transition get the cached instance back. The cache is never
    /// trimmed, so it grows by one entry per distinct transition.
    /// </summary>
    internal static SamusPoseTransitionLookup Choosing(SamusPoseTransition next)
        => ChosenTransitions.GetOrAdd(next, static made => new Chosen(made));
}
