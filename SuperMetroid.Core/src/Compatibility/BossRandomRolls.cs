using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
    /// <summary>
    /// The original routines draw one raw 16-bit value and test one bit.
    /// </summary>
    public static partial class BossRandomRolls
    {
        /// <summary>A raw draw has 65536 equally likely outcomes.</summary>
        private const int HalfRange = 65536 / 2;

        /// <summary>Whether a raw 0-65535 draw has bit 15 clear.</summary>
        public static bool InLowerHalf(int sample) => InHalfFrom(sample, 0);

        /// <summary>
        /// Bit 15 of the raw draw picks the side: clear is right, set is left.
        /// </summary>
        public static HorizontalDirection SideOf(int sample) => InLowerHalf(sample)
            ? HorizontalDirection.Right
            : HorizontalDirection.Left;

        /// <summary>
        /// Whether a raw 0-65535 <paramref name="sample"/> lies in the <see cref="HalfRange"/> values
        /// starting at <paramref name="threshold"/>.
        /// </summary>
        public static bool InHalfFrom(int sample, int threshold)
        {
            // A threshold of at most 32767 keeps the accepted half, threshold through threshold +
            // 32767, inside 0-65535, so it never wraps past the top.
            int difference = Ensure.BetweenInclusive(0, ushort.MaxValue, sample, nameof(sample))
                - Ensure.BetweenInclusive(0, HalfRange - 1, threshold, nameof(threshold));
            // Threshold 16384 accepts 16384 through 49151. A sample of 10000 gives a negative
            // difference and fails.
            return difference is >= 0 and < HalfRange;
        }
    }
}
