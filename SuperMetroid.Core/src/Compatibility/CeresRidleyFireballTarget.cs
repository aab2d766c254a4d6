using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
    internal static partial class CeresRidleyFireballTarget
    {
        /// <summary>The widest jitter added either way.</summary>
        internal const int LargestJitter = 7;

        /// <summary>
        /// Offsets the base by the jitter on both axes; the Y offset is one more than the jitter
        /// whenever the jitter is negative.
        /// </summary>
        internal static Position16<RoomPixels> Around(Position16<RoomPixels> basePosition, int jitter)
        {
            // X leaves room for the widest jitter either way, so X plus jitter stays within
            // 0-65535.
            Ensure.BetweenInclusive(LargestJitter, ushort.MaxValue - LargestJitter, basePosition.X, "basePosition.X");
            int negatives = Ensure.BetweenInclusive(-LargestJitter, LargestJitter, jitter, nameof(jitter)) < 0 ? 1 : 0;
            // Jitter -3 gives offset (-3, -2), and jitter 3 gives (3, 3).
            return basePosition + new Offset16<RoomPixels>(jitter, jitter + negatives);
        }
    }
}
