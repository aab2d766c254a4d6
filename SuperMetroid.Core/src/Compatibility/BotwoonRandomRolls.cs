/*
 * Holds two shared RandomSampleField values, each created once with its own Shift and Width and
 * exposed get-only.
 */
namespace SuperMetroid.Core.Compatibility
{
    internal static partial class BotwoonRandomRolls
    {
        internal static RandomSampleField WalkDestination { get; } = new(Shift: 3, Width: 2);

        internal static RandomSampleField PathChoice { get; } = new(Shift: 1, Width: 3);
    }
}
