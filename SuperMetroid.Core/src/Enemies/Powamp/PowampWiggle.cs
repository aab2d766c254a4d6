using System.Text;

namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>One frame of a Powamp's ride: the pixels it rides lifted above the centre
/// (negative) or dropped below it (positive), or neither when the swing is level.</summary>
public readonly partial record struct PowampWiggle
{
    /// <summary>
    /// Outside restore, only All creates wiggles, so Step indexes WiggleOffsets;
    /// default(PowampWiggle) has Step 0 and equals First.
    /// </summary>
    private PowampWiggle(int step) => Step = step;

    /// <summary>
    /// Step is the only saved field; Next wraps it modulo All.Count, so with four offsets step 3
    /// leads to step 0.
    /// </summary>
    private int Step { get; }

    /// <summary>Every wiggle, in ride order.</summary>
    internal static IReadOnlyList<PowampWiggle> All { get; } =
        [.. Enumerable.Range(0, PowampMotionDefinitions.WiggleOffsets.Length).Select(step => new PowampWiggle(step))];

    /// <summary>The first wiggle of a ride.</summary>
    public static PowampWiggle First => All[0];

    /// <summary>How many pixels this wiggle lifts the ride above the centre (negative) or
    /// drops it below (positive).</summary>
    public int Offset => PowampMotionDefinitions.WiggleOffsets[Step];

    /// <summary>Whether this wiggle rides level with the centre.</summary>
    public bool IsCentered => Offset == 0;

    /// <summary>The wiggle after this one in ride order; the last wiggle leads back to the
    /// first.</summary>
    public PowampWiggle Next => All[(Step + 1) % All.Count];

    private bool PrintMembers(StringBuilder builder)
    {
        builder.Append("Offset = ").Append(Offset);
        builder.Append(", IsCentered = ").Append(IsCentered);
        return true;
    }
}
