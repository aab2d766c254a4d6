namespace SuperMetroid.Core.Compatibility
{
    /// <summary>How long a segment waits before falling, by its place in the trail.</summary>
    public static partial class BotwoonSegmentFallDelay
    {
        private const int FirstPlaceWaitUpdates = 160;

        private const int PerPlace = 8;

        /// <summary>
        /// Place 0 waits 160 updates, place 5 waits 120, and place 20 waits zero.
        /// </summary>
        public static int WaitUpdates(int projectilePlace) =>
            FirstPlaceWaitUpdates - PerPlace * Ensure.AtLeastZero(projectilePlace, nameof(projectilePlace));
    }
}
