/*
 * Holds a death-shade step checked to lie from 0 to 9, with named shades for steps 0 and 1 and a
 * list of all ten in ascending order.
 */
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Samus.Death;

/// <summary>One of Samus's ten stepped death shades.</summary>
public readonly partial record struct SamusDeathShade
{
    public SamusDeathShade(int step) => Step = Ensure.BetweenInclusive(0, 9, step);

    public static SamusDeathShade First { get; } = new(0);

    public static SamusDeathShade Second { get; } = new(1);

    /// <summary>
    /// Index matches Step, so All[3].Step is 3.
    /// </summary>
    public static IReadOnlyList<SamusDeathShade> All { get; } =
        [.. Enumerable.Range(0, 10).Select(static step => new SamusDeathShade(step))];

    public int Step { get; }
}
