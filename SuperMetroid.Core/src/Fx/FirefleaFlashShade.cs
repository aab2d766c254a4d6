using System.Collections.Immutable;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The grey overlaid on the Flashing Firefleas: the pass's level on the grey
/// ladder, <c>0</c> through <c>6</c>.
/// </summary>
public readonly partial record struct FirefleaFlashShade : IStateGraphNode
{
    /// <summary>
    /// The brightest grey. Holding the final frame of the Flashing pass holds
    /// this level.
    /// </summary>
    public static FirefleaFlashShade Brightest { get; } = new(BrightestLevel);

    private readonly int level;

    public FirefleaFlashShade(int level)
    {
        // Rejects any level outside 0 through BrightestLevel, so every shade stays on the
        // seven-step grey ladder.
        this.level = Ensure.BetweenInclusive(0, BrightestLevel, level, nameof(level));
    }

    /// <summary>This level on the grey ladder.</summary>
    public int Level => level;

    private const int BrightestLevel = 6;
}
