/*
 * Binds a cardinal launch speed, a diagonal launch speed and a set of shot cooldowns to each beam
 * combination. The constructor checks that the three tables cover the same combinations, and runs
 * each cooldown through the zero floor, before storing them. After that, Speed and Cooldown are
 * plain lookups. Either one throws ArgumentOutOfRangeException for a combination the tables lack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

// The launch speeds and cooldowns of every beam combination, as data this type binds.
public sealed partial class UnauthoredBeamFiring<TBeams> : IStateGraphNode
{
    public UnauthoredBeamFiring(
        IReadOnlyDictionary<TBeams, SignedEightEight> cardinal,
        IReadOnlyDictionary<TBeams, SignedEightEight> diagonal,
        IReadOnlyDictionary<TBeams, BeamShotCooldowns> cooldowns)
    {
        Ensure.NotNull(cardinal);
        Ensure.NotNull(diagonal);
        Ensure.NotNull(cooldowns);
        // The key sets must match, which means equal counts and every cardinal key present in both
        // other tables. For example, cardinal {A, B} and diagonal {A, C} have equal counts but
        // fail on B. Three empty tables pass this check.
        if (cardinal.Count != diagonal.Count || cardinal.Count != cooldowns.Count ||
            cardinal.Keys.Any(beams => !diagonal.ContainsKey(beams) || !cooldowns.ContainsKey(beams)))
        {
            throw new ArgumentException(
                "Every combination needs launch speeds and cooldowns.", nameof(cooldowns));
        }

        // All three cooldown kinds of every combination are checked before any table is stored.
        foreach (var combination in cooldowns.Values)
        {
            Ensure.AtLeastZero(combination.Uncharged, $"{nameof(combination)}.{nameof(BeamShotCooldowns.Uncharged)}");
            Ensure.AtLeastZero(combination.Charged, $"{nameof(combination)}.{nameof(BeamShotCooldowns.Charged)}");
            Ensure.AtLeastZero(combination.HeldFire, $"{nameof(combination)}.{nameof(BeamShotCooldowns.HeldFire)}");
        }

        _cardinal = cardinal;
        _diagonal = diagonal;
        _cooldowns = cooldowns;
    }

    public SignedEightEight Speed(TBeams beams, bool diagonal) =>
        (diagonal ? _diagonal : _cardinal).TryGetValue(beams, out var speed)
            ? speed
            : throw new ArgumentOutOfRangeException(
                nameof(beams), beams, "The beam speed table authors this combination's launch speeds.");

    /// <summary>
    /// Which of the combination's cooldowns comes back is left to its For method.
    /// </summary>
    public int Cooldown(TBeams beams, BeamShotCooldowns.Shot shot) =>
        _cooldowns.TryGetValue(beams, out var combination)
            ? combination.For(shot)
            : throw new ArgumentOutOfRangeException(
                nameof(beams), beams, "The cooldown rows author this combination's cooldowns.");

    private readonly IReadOnlyDictionary<TBeams, SignedEightEight> _cardinal;
    private readonly IReadOnlyDictionary<TBeams, SignedEightEight> _diagonal;
    private readonly IReadOnlyDictionary<TBeams, BeamShotCooldowns> _cooldowns;
}
