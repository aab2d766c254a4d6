/*
 * Holds an uncharged and a charged frame behaviour for each beam combination. ShotBehavior uses
 * the charged flag to pick the table, and it throws ArgumentOutOfRangeException for a combination
 * that neither table holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Compatibility;

// The uncharged and charged frame behaviours of every beam combination, as data this type binds.
public sealed partial class UnauthoredBeamShotBehaviors<TBeams, TBehavior> : IStateGraphNode
{
    public UnauthoredBeamShotBehaviors(
        IReadOnlyDictionary<TBeams, TBehavior> uncharged,
        IReadOnlyDictionary<TBeams, TBehavior> charged)
    {
        Ensure.NotNull(uncharged);
        Ensure.NotNull(charged);
        // Empty input is refused here, unlike in the shot tables. Both tables must be non-empty
        // and of equal size, and every uncharged key must also be a charged key.
        if (uncharged.Count == 0 || uncharged.Count != charged.Count ||
            uncharged.Keys.Any(beams => !charged.ContainsKey(beams)))
        {
            throw new ArgumentException(
                "Every combination needs an uncharged and a charged frame behaviour.", nameof(charged));
        }

        _uncharged = uncharged;
        _charged = charged;
    }

    public TBehavior ShotBehavior(TBeams beams, bool charged) =>
        (charged ? _charged : _uncharged).TryGetValue(beams, out var behavior)
            ? behavior
            : throw new ArgumentOutOfRangeException(nameof(beams), beams, "The beams' firing authors this combination's frame behaviours.");

    private readonly IReadOnlyDictionary<TBeams, TBehavior> _uncharged;
    private readonly IReadOnlyDictionary<TBeams, TBehavior> _charged;
}
