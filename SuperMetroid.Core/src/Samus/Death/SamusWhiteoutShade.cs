using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Samus.Death;

/// <summary>
/// One of 22 explicit whiteout colour entries in Samus's white flash.
/// </summary>
public readonly partial record struct SamusWhiteoutShade
{
    /// <summary>
    /// Internal, so code outside this assembly gets shades only from All, Brightest and Final.
    /// </summary>
    internal SamusWhiteoutShade(int step) => Step = Ensure.BetweenInclusive(0, 21, step);

    /// <summary>The penultimate whiteout entry.</summary>
    public static SamusWhiteoutShade Brightest { get; } = new(20);

    /// <summary>The last of the 22 whiteout colours.</summary>
    public static SamusWhiteoutShade Final { get; } = new(21);

    /// <summary>All 22 sequential whiteout colour entries.</summary>
    public static IReadOnlyList<SamusWhiteoutShade> All { get; } =
        [.. Enumerable.Range(0, 22).Select(static step => new SamusWhiteoutShade(step))];

    /// <summary>
    /// The entries before <see cref="Brightest"/>, steps 0-19.
    /// </summary>
    public static IReadOnlyList<SamusWhiteoutShade> Brightening { get; } =
        [.. All.Take(Brightest.Step)];

    /// <summary>
    /// Step equals the shade's position in All; Brightening is All.Take(20), which leaves Brightest
    /// (20) and Final (21).
    /// </summary>
    public int Step { get; }
}
