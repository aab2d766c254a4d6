using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The block reactions a bomb explosion reveals as Speed Booster blocks, together with the change that reveal gives.
/// </summary>
public sealed partial class BombRevealedSpeedBlockLookalikes<TReaction, TChange>
    where TChange : class
{
    private readonly HashSet<TReaction> shownAsSpeedBlocks;

    public BombRevealedSpeedBlockLookalikes(IEnumerable<TReaction> shownAsSpeedBlocks, TChange speedBlockReveal)
    {
        // The caller's sequence is enumerated once, and duplicates collapse into the set.
        HashSet<TReaction> reactions = [];
        foreach (TReaction reaction in Ensure.NotNull(shownAsSpeedBlocks, nameof(shownAsSpeedBlocks)))
        {
            reactions.Add(reaction);
        }
        this.shownAsSpeedBlocks = reactions;
        // The check counts distinct reactions after collapsing, so ShownAsSpeedBlocks is never
        // empty.
        if (this.shownAsSpeedBlocks.Count == 0)
        {
            throw new ArgumentException("The run-on shows at least one special block as a Speed Booster block.",
                nameof(shownAsSpeedBlocks));
        }
        SpeedBlockReveal = Ensure.NotNull(speedBlockReveal, nameof(speedBlockReveal));
    }

    /// <summary>The reactions shown as Speed Booster blocks; never empty.</summary>
    public IReadOnlySet<TReaction> ShownAsSpeedBlocks => shownAsSpeedBlocks;

    /// <summary>The change an explosion gives a block it reveals.</summary>
    public TChange SpeedBlockReveal { get; }
}
