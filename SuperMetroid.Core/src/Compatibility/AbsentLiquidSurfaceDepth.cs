namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The deepest surface line any liquid can raise to when none is present.
/// </summary>
public static partial class AbsentLiquidSurfaceDepth
{
    /// <summary>
    /// This is the largest unsigned 16-bit value. A null line maps here, and any given line passes
    /// through unchanged.
    /// </summary>
    private const int BelowEveryLine = 65535;

    /// <summary>
    /// Whole pixels, or the deepest line when no liquid is present.
    /// </summary>
    public static int Of(int? line) => line ?? BelowEveryLine;
}
