namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Pure Kraid body left-edge function.
/// </summary>
public static partial class KraidBodyContour
{
    /// <summary>
    /// Body left edge by Y relative to the spawn point:
    /// <c>-0x30</c> from <c>0</c> on, <c>-32</c> for
    /// <c>[-32, 0)</c>, <c>-24</c> for <c>[-48, -32)</c>,
    /// <c>-8</c> for <c>[-80, -48)</c>, <c>0</c> for
    /// <c>[-112, -80)</c> and <c>8</c> below <c>-112</c>.
    /// </summary>
    public static int LeftEdge(int relativeY) => relativeY >= -80
        ? relativeY >= -32
            ? relativeY >= 0 ? -0x30 : -32
            : relativeY >= -48 ? -24 : -8
        : relativeY >= -112 ? 0 : 8;
}
