namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Whether a bomb stands in the column past the frame hitboxes' left bound, where it misses them.
/// </summary>
public static partial class LeftEdgeBombMissesFrameHitboxes
{
    /// <summary>
    /// The column past the hitboxes' left bound.
    /// </summary>
    internal const int PassedColumn = 0;

    /// <summary>
    /// Only the exact column 0 misses. A bomb at 1 or -1 does not count as missing.
    /// </summary>
    public static bool Misses(int bombX) { return bombX == PassedColumn; }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Compatibility.LeftEdgeBombMissesFrameHitboxes))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Compatibility.LeftEdgeBombMissesFrameHitboxes), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.LeftEdgeBombMissesFrameHitboxes"));
    }
}
