/*
 * Pairs an uncharged and a charged projectile with each beam combination. Shot uses the charged
 * flag to pick the table, and it throws ArgumentOutOfRangeException for a combination it was not
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Compatibility;

// The uncharged and charged shots of every beam combination, as data this type binds.
public sealed partial class UnauthoredBeamShots<TBeams, TProjectile> : IStateGraphNode
    where TProjectile : struct
{
    public UnauthoredBeamShots(
        IReadOnlyDictionary<TBeams, TProjectile> uncharged, IReadOnlyDictionary<TBeams, TProjectile> charged)
    {
        Ensure.NotNull(uncharged);
        Ensure.NotNull(charged);
        // Equal counts, plus every uncharged key being found among the charged keys, make both
        // tables cover the same combinations. Two empty tables pass this check, and after that
        // every Shot call throws.
        if (uncharged.Count != charged.Count || uncharged.Keys.Any(beams => !charged.ContainsKey(beams)))
        {
            throw new ArgumentException("Every combination needs an uncharged and a charged shot.", nameof(charged));
        }

        _uncharged = uncharged;
        _charged = charged;
    }

    public TProjectile Shot(TBeams beams, bool charged) =>
        (charged ? _charged : _uncharged).TryGetValue(beams, out var shot)
            ? shot
            : throw new ArgumentOutOfRangeException(nameof(beams), beams, "The beam selectors author this combination's shots.");

    private readonly IReadOnlyDictionary<TBeams, TProjectile> _uncharged;
    private readonly IReadOnlyDictionary<TBeams, TProjectile> _charged;
}
