/*
 * Holds fixed tuning data for the Shaktool enemy's orbit movement, with no logic of its own. A
 * share count is a compile-time constant. Three rotation angles are built from step counts. A
 * half-pixel fraction is read through a property. Two ordered tables complete it: one of compass
 * directions and one of signed fixed-point values. Every property except SwapFraction gets its
 * value once when the class is initialized, and nothing here writes state, so callers may read
 * these members in any order. Both tables pass their entries by position, so reordering entries
 * changes which value sits at each position.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

[StateGraphCatalog]
internal static partial class ShaktoolOrbitDefinitions
{
    /// <summary>
    /// Compile-time constant, so the value 64 is copied into every place that reads it, and a
    /// change takes effect only where that code is rebuilt. Because it is a const rather than a
    /// property, it can also be used where C# demands a constant expression, such as a case label,
    /// a default parameter value or an attribute argument. It is a bare int with no unit and no
    /// range check attached.
    /// </summary>
    internal const int ConvergenceShares = 64;

    /// <summary>
    /// Expression-bodied, so PixelFraction.Half is read again on each access instead of being
    /// captured once. The property stores nothing itself and returns whatever that member yields.
    /// Unlike the get-only auto properties below, it has no initializer and takes no part in the
    /// class's static initialization.
    /// </summary>
    internal static PixelFraction SwapFraction => PixelFraction.Half;

    /// <summary>
    /// Get-only auto property with an initializer, so RotationAngle.FromSteps(1) runs once during
    /// static initialization and each later read returns that same stored value. One step is the
    /// smallest positive whole count FromSteps can take, so this is the finest of the three
    /// step-based angles in the class (1, 120 and 240).
    /// </summary>
    internal static RotationAngle StraighteningTurn { get; } = RotationAngle.FromSteps(1);

    /// <summary>
    /// Eight compass directions given by position, going round from Up through Right, Down and Left
    /// and ending at UpLeft, after a leading angle of TrigonometryAngle.Wrapped(-8) where OrbitSine
    /// passes TrigonometryAngle.Zero. The entries are enum members rather than numbers, so this
    /// table yields facing directions, not fixed-point values. Inserting, removing or reordering a
    /// direction shifts every direction after it to a new position.
    /// </summary>
    internal static TurnArcs<CompassDirection> Orientations { get; } = new(
        TrigonometryAngle.Wrapped(-8),
        CompassDirection.Up,
        CompassDirection.UpRight,
        CompassDirection.Right,
        CompassDirection.DownRight,
        CompassDirection.Down,
        CompassDirection.DownLeft,
        CompassDirection.Left,
        CompassDirection.UpLeft);

    /// <summary>
    /// Built once from 120 steps during static initialization. It is exactly half of
    /// StraighteningThreshold (120 × 2 = 240), so changing one without the other breaks that ratio.
    /// </summary>
    internal static RotationAngle StraighteningStart { get; } = RotationAngle.FromSteps(120);

    /// <summary>
    /// Uses the same FromSteps unit as StraighteningStart and StraighteningTurn, so the three
    /// compare directly. The gap from start to threshold is 240 − 120 = 120 steps, which equals 120
    /// StraighteningTurn units of one step each.
    /// </summary>
    internal static RotationAngle StraighteningThreshold { get; } = RotationAngle.FromSteps(240);

    /// <summary>
    /// Table of 256 SignedSixteenSixteen entries passed after TrigonometryAngle.Zero. Every entry
    /// is a whole number of 256ths, because every denominator divides 256: 47/32 = 376/256 and
    /// 139/16 = 2224/256. Entries 0 to 127 start at zero, climb to a peak of 3071/256 (just under
    /// 12) at entries 63 to 65, and fall back to 75/256. Entry 128 is zero again. The last 128
    /// entries are negative, reach −3071/256 at entries 191 to 193, and end at −75/256.
    /// </summary>
    internal static TurnArcs<SignedSixteenSixteen> OrbitSine { get; } = new(
        TrigonometryAngle.Zero,
        SignedSixteenSixteen.Zero, SignedSixteenSixteen.FromPixelFraction(75, 256), SignedSixteenSixteen.FromPixelFraction(75, 128), SignedSixteenSixteen.FromPixelFraction(225, 256),
        SignedSixteenSixteen.FromPixelFraction(301, 256), SignedSixteenSixteen.FromPixelFraction(47, 32), SignedSixteenSixteen.FromPixelFraction(225, 128), SignedSixteenSixteen.FromPixelFraction(525, 256),
        SignedSixteenSixteen.FromPixelFraction(599, 256), SignedSixteenSixteen.FromPixelFraction(673, 256), SignedSixteenSixteen.FromPixelFraction(373, 128), SignedSixteenSixteen.FromPixelFraction(819, 256),
        SignedSixteenSixteen.FromPixelFraction(891, 256), SignedSixteenSixteen.FromPixelFraction(963, 256), SignedSixteenSixteen.FromPixelFraction(517, 128), SignedSixteenSixteen.FromPixelFraction(1105, 256),
        SignedSixteenSixteen.FromPixelFraction(1175, 256), SignedSixteenSixteen.FromPixelFraction(311, 64), SignedSixteenSixteen.FromPixelFraction(1313, 256), SignedSixteenSixteen.FromPixelFraction(1381, 256),
        SignedSixteenSixteen.FromPixelFraction(181, 32), SignedSixteenSixteen.FromPixelFraction(757, 128), SignedSixteenSixteen.FromPixelFraction(1579, 256), SignedSixteenSixteen.FromPixelFraction(1643, 256),
        SignedSixteenSixteen.FromPixelFraction(853, 128), SignedSixteenSixteen.FromPixelFraction(221, 32), SignedSixteenSixteen.FromPixelFraction(1829, 256), SignedSixteenSixteen.FromPixelFraction(1889, 256),
        SignedSixteenSixteen.FromPixelFraction(487, 64), SignedSixteenSixteen.FromPixelFraction(1003, 128), SignedSixteenSixteen.FromPixelFraction(2063, 256), SignedSixteenSixteen.FromPixelFraction(1059, 128),
        SignedSixteenSixteen.FromPixelFraction(543, 64), SignedSixteenSixteen.FromPixelFraction(139, 16), SignedSixteenSixteen.FromPixelFraction(569, 64), SignedSixteenSixteen.FromPixelFraction(1163, 128),
        SignedSixteenSixteen.FromPixelFraction(1187, 128), SignedSixteenSixteen.FromPixelFraction(2421, 256), SignedSixteenSixteen.FromPixelFraction(2467, 256), SignedSixteenSixteen.FromPixelFraction(2511, 256),
        SignedSixteenSixteen.FromPixelFraction(1277, 128), SignedSixteenSixteen.FromPixelFraction(2595, 256), SignedSixteenSixteen.FromPixelFraction(1317, 128), SignedSixteenSixteen.FromPixelFraction(167, 16),
        SignedSixteenSixteen.FromPixelFraction(2709, 256), SignedSixteenSixteen.FromPixelFraction(2743, 256), SignedSixteenSixteen.FromPixelFraction(2777, 256), SignedSixteenSixteen.FromPixelFraction(351, 32),
        SignedSixteenSixteen.FromPixelFraction(1419, 128), SignedSixteenSixteen.FromPixelFraction(1433, 128), SignedSixteenSixteen.FromPixelFraction(723, 64), SignedSixteenSixteen.FromPixelFraction(729, 64),
        SignedSixteenSixteen.FromPixelFraction(2939, 256), SignedSixteenSixteen.FromPixelFraction(185, 16), SignedSixteenSixteen.FromPixelFraction(2979, 256), SignedSixteenSixteen.FromPixelFraction(2997, 256),
        SignedSixteenSixteen.FromPixelFraction(753, 64), SignedSixteenSixteen.FromPixelFraction(1513, 128), SignedSixteenSixteen.FromPixelFraction(1519, 128), SignedSixteenSixteen.FromPixelFraction(381, 32),
        SignedSixteenSixteen.FromPixelFraction(3057, 256), SignedSixteenSixteen.FromPixelFraction(3063, 256), SignedSixteenSixteen.FromPixelFraction(767, 64), SignedSixteenSixteen.FromPixelFraction(3071, 256),
        SignedSixteenSixteen.FromPixelFraction(3071, 256), SignedSixteenSixteen.FromPixelFraction(3071, 256), SignedSixteenSixteen.FromPixelFraction(767, 64), SignedSixteenSixteen.FromPixelFraction(3063, 256),
        SignedSixteenSixteen.FromPixelFraction(3057, 256), SignedSixteenSixteen.FromPixelFraction(381, 32), SignedSixteenSixteen.FromPixelFraction(1519, 128), SignedSixteenSixteen.FromPixelFraction(1513, 128),
        SignedSixteenSixteen.FromPixelFraction(753, 64), SignedSixteenSixteen.FromPixelFraction(2997, 256), SignedSixteenSixteen.FromPixelFraction(2979, 256), SignedSixteenSixteen.FromPixelFraction(185, 16),
        SignedSixteenSixteen.FromPixelFraction(2939, 256), SignedSixteenSixteen.FromPixelFraction(729, 64), SignedSixteenSixteen.FromPixelFraction(723, 64), SignedSixteenSixteen.FromPixelFraction(1433, 128),
        SignedSixteenSixteen.FromPixelFraction(1419, 128), SignedSixteenSixteen.FromPixelFraction(351, 32), SignedSixteenSixteen.FromPixelFraction(2777, 256), SignedSixteenSixteen.FromPixelFraction(2743, 256),
        SignedSixteenSixteen.FromPixelFraction(2709, 256), SignedSixteenSixteen.FromPixelFraction(167, 16), SignedSixteenSixteen.FromPixelFraction(1317, 128), SignedSixteenSixteen.FromPixelFraction(2595, 256),
        SignedSixteenSixteen.FromPixelFraction(1277, 128), SignedSixteenSixteen.FromPixelFraction(2511, 256), SignedSixteenSixteen.FromPixelFraction(2467, 256), SignedSixteenSixteen.FromPixelFraction(2421, 256),
        SignedSixteenSixteen.FromPixelFraction(1187, 128), SignedSixteenSixteen.FromPixelFraction(1163, 128), SignedSixteenSixteen.FromPixelFraction(569, 64), SignedSixteenSixteen.FromPixelFraction(139, 16),
        SignedSixteenSixteen.FromPixelFraction(543, 64), SignedSixteenSixteen.FromPixelFraction(1059, 128), SignedSixteenSixteen.FromPixelFraction(2063, 256), SignedSixteenSixteen.FromPixelFraction(1003, 128),
        SignedSixteenSixteen.FromPixelFraction(487, 64), SignedSixteenSixteen.FromPixelFraction(1889, 256), SignedSixteenSixteen.FromPixelFraction(1829, 256), SignedSixteenSixteen.FromPixelFraction(221, 32),
        SignedSixteenSixteen.FromPixelFraction(853, 128), SignedSixteenSixteen.FromPixelFraction(1643, 256), SignedSixteenSixteen.FromPixelFraction(1579, 256), SignedSixteenSixteen.FromPixelFraction(757, 128),
        SignedSixteenSixteen.FromPixelFraction(181, 32), SignedSixteenSixteen.FromPixelFraction(1381, 256), SignedSixteenSixteen.FromPixelFraction(1313, 256), SignedSixteenSixteen.FromPixelFraction(311, 64),
        SignedSixteenSixteen.FromPixelFraction(1175, 256), SignedSixteenSixteen.FromPixelFraction(1105, 256), SignedSixteenSixteen.FromPixelFraction(517, 128), SignedSixteenSixteen.FromPixelFraction(963, 256),
        SignedSixteenSixteen.FromPixelFraction(891, 256), SignedSixteenSixteen.FromPixelFraction(819, 256), SignedSixteenSixteen.FromPixelFraction(373, 128), SignedSixteenSixteen.FromPixelFraction(673, 256),
        SignedSixteenSixteen.FromPixelFraction(599, 256), SignedSixteenSixteen.FromPixelFraction(525, 256), SignedSixteenSixteen.FromPixelFraction(225, 128), SignedSixteenSixteen.FromPixelFraction(47, 32),
        SignedSixteenSixteen.FromPixelFraction(301, 256), SignedSixteenSixteen.FromPixelFraction(225, 256), SignedSixteenSixteen.FromPixelFraction(75, 128), SignedSixteenSixteen.FromPixelFraction(75, 256),
        SignedSixteenSixteen.Zero, SignedSixteenSixteen.FromPixelFraction(-75, 256), SignedSixteenSixteen.FromPixelFraction(-75, 128), SignedSixteenSixteen.FromPixelFraction(-225, 256),
        SignedSixteenSixteen.FromPixelFraction(-301, 256), SignedSixteenSixteen.FromPixelFraction(-47, 32), SignedSixteenSixteen.FromPixelFraction(-225, 128), SignedSixteenSixteen.FromPixelFraction(-525, 256),
        SignedSixteenSixteen.FromPixelFraction(-599, 256), SignedSixteenSixteen.FromPixelFraction(-673, 256), SignedSixteenSixteen.FromPixelFraction(-373, 128), SignedSixteenSixteen.FromPixelFraction(-819, 256),
        SignedSixteenSixteen.FromPixelFraction(-891, 256), SignedSixteenSixteen.FromPixelFraction(-963, 256), SignedSixteenSixteen.FromPixelFraction(-517, 128), SignedSixteenSixteen.FromPixelFraction(-1105, 256),
        SignedSixteenSixteen.FromPixelFraction(-1175, 256), SignedSixteenSixteen.FromPixelFraction(-311, 64), SignedSixteenSixteen.FromPixelFraction(-1313, 256), SignedSixteenSixteen.FromPixelFraction(-1381, 256),
        SignedSixteenSixteen.FromPixelFraction(-181, 32), SignedSixteenSixteen.FromPixelFraction(-757, 128), SignedSixteenSixteen.FromPixelFraction(-1579, 256), SignedSixteenSixteen.FromPixelFraction(-1643, 256),
        SignedSixteenSixteen.FromPixelFraction(-853, 128), SignedSixteenSixteen.FromPixelFraction(-221, 32), SignedSixteenSixteen.FromPixelFraction(-1829, 256), SignedSixteenSixteen.FromPixelFraction(-1889, 256),
        SignedSixteenSixteen.FromPixelFraction(-487, 64), SignedSixteenSixteen.FromPixelFraction(-1003, 128), SignedSixteenSixteen.FromPixelFraction(-2063, 256), SignedSixteenSixteen.FromPixelFraction(-1059, 128),
        SignedSixteenSixteen.FromPixelFraction(-543, 64), SignedSixteenSixteen.FromPixelFraction(-139, 16), SignedSixteenSixteen.FromPixelFraction(-569, 64), SignedSixteenSixteen.FromPixelFraction(-1163, 128),
        SignedSixteenSixteen.FromPixelFraction(-1187, 128), SignedSixteenSixteen.FromPixelFraction(-2421, 256), SignedSixteenSixteen.FromPixelFraction(-2467, 256), SignedSixteenSixteen.FromPixelFraction(-2511, 256),
        SignedSixteenSixteen.FromPixelFraction(-1277, 128), SignedSixteenSixteen.FromPixelFraction(-2595, 256), SignedSixteenSixteen.FromPixelFraction(-1317, 128), SignedSixteenSixteen.FromPixelFraction(-167, 16),
        SignedSixteenSixteen.FromPixelFraction(-2709, 256), SignedSixteenSixteen.FromPixelFraction(-2743, 256), SignedSixteenSixteen.FromPixelFraction(-2777, 256), SignedSixteenSixteen.FromPixelFraction(-351, 32),
        SignedSixteenSixteen.FromPixelFraction(-1419, 128), SignedSixteenSixteen.FromPixelFraction(-1433, 128), SignedSixteenSixteen.FromPixelFraction(-723, 64), SignedSixteenSixteen.FromPixelFraction(-729, 64),
        SignedSixteenSixteen.FromPixelFraction(-2939, 256), SignedSixteenSixteen.FromPixelFraction(-185, 16), SignedSixteenSixteen.FromPixelFraction(-2979, 256), SignedSixteenSixteen.FromPixelFraction(-2997, 256),
        SignedSixteenSixteen.FromPixelFraction(-753, 64), SignedSixteenSixteen.FromPixelFraction(-1513, 128), SignedSixteenSixteen.FromPixelFraction(-1519, 128), SignedSixteenSixteen.FromPixelFraction(-381, 32),
        SignedSixteenSixteen.FromPixelFraction(-3057, 256), SignedSixteenSixteen.FromPixelFraction(-3063, 256), SignedSixteenSixteen.FromPixelFraction(-767, 64), SignedSixteenSixteen.FromPixelFraction(-3071, 256),
        SignedSixteenSixteen.FromPixelFraction(-3071, 256), SignedSixteenSixteen.FromPixelFraction(-3071, 256), SignedSixteenSixteen.FromPixelFraction(-767, 64), SignedSixteenSixteen.FromPixelFraction(-3063, 256),
        SignedSixteenSixteen.FromPixelFraction(-3057, 256), SignedSixteenSixteen.FromPixelFraction(-381, 32), SignedSixteenSixteen.FromPixelFraction(-1519, 128), SignedSixteenSixteen.FromPixelFraction(-1513, 128),
        SignedSixteenSixteen.FromPixelFraction(-753, 64), SignedSixteenSixteen.FromPixelFraction(-2997, 256), SignedSixteenSixteen.FromPixelFraction(-2979, 256), SignedSixteenSixteen.FromPixelFraction(-185, 16),
        SignedSixteenSixteen.FromPixelFraction(-2939, 256), SignedSixteenSixteen.FromPixelFraction(-729, 64), SignedSixteenSixteen.FromPixelFraction(-723, 64), SignedSixteenSixteen.FromPixelFraction(-1433, 128),
        SignedSixteenSixteen.FromPixelFraction(-1419, 128), SignedSixteenSixteen.FromPixelFraction(-351, 32), SignedSixteenSixteen.FromPixelFraction(-2777, 256), SignedSixteenSixteen.FromPixelFraction(-2743, 256),
        SignedSixteenSixteen.FromPixelFraction(-2709, 256), SignedSixteenSixteen.FromPixelFraction(-167, 16), SignedSixteenSixteen.FromPixelFraction(-1317, 128), SignedSixteenSixteen.FromPixelFraction(-2595, 256),
        SignedSixteenSixteen.FromPixelFraction(-1277, 128), SignedSixteenSixteen.FromPixelFraction(-2511, 256), SignedSixteenSixteen.FromPixelFraction(-2467, 256), SignedSixteenSixteen.FromPixelFraction(-2421, 256),
        SignedSixteenSixteen.FromPixelFraction(-1187, 128), SignedSixteenSixteen.FromPixelFraction(-1163, 128), SignedSixteenSixteen.FromPixelFraction(-569, 64), SignedSixteenSixteen.FromPixelFraction(-139, 16),
        SignedSixteenSixteen.FromPixelFraction(-543, 64), SignedSixteenSixteen.FromPixelFraction(-1059, 128), SignedSixteenSixteen.FromPixelFraction(-2063, 256), SignedSixteenSixteen.FromPixelFraction(-1003, 128),
        SignedSixteenSixteen.FromPixelFraction(-487, 64), SignedSixteenSixteen.FromPixelFraction(-945, 128), SignedSixteenSixteen.FromPixelFraction(-915, 128), SignedSixteenSixteen.FromPixelFraction(-221, 32),
        SignedSixteenSixteen.FromPixelFraction(-853, 128), SignedSixteenSixteen.FromPixelFraction(-1643, 256), SignedSixteenSixteen.FromPixelFraction(-1579, 256), SignedSixteenSixteen.FromPixelFraction(-757, 128),
        SignedSixteenSixteen.FromPixelFraction(-181, 32), SignedSixteenSixteen.FromPixelFraction(-1381, 256), SignedSixteenSixteen.FromPixelFraction(-1313, 256), SignedSixteenSixteen.FromPixelFraction(-311, 64),
        SignedSixteenSixteen.FromPixelFraction(-1175, 256), SignedSixteenSixteen.FromPixelFraction(-1105, 256), SignedSixteenSixteen.FromPixelFraction(-517, 128), SignedSixteenSixteen.FromPixelFraction(-963, 256),
        SignedSixteenSixteen.FromPixelFraction(-891, 256), SignedSixteenSixteen.FromPixelFraction(-819, 256), SignedSixteenSixteen.FromPixelFraction(-373, 128), SignedSixteenSixteen.FromPixelFraction(-673, 256),
        SignedSixteenSixteen.FromPixelFraction(-599, 256), SignedSixteenSixteen.FromPixelFraction(-525, 256), SignedSixteenSixteen.FromPixelFraction(-225, 128), SignedSixteenSixteen.FromPixelFraction(-47, 32),
        SignedSixteenSixteen.FromPixelFraction(-301, 256), SignedSixteenSixteen.FromPixelFraction(-113, 128), SignedSixteenSixteen.FromPixelFraction(-75, 128), SignedSixteenSixteen.FromPixelFraction(-75, 256));
}
