namespace SuperMetroid.Core.Compatibility
{
    /// <summary>The trail's places wrap around a ring.</summary>
    public static partial class BotwoonTrailRing
    {
        public const int Places = 256;

        /// <summary>
        /// Adding Places before the second modulo brings negatives into range, so -1 maps to 255.
        /// </summary>
        public static int PlaceAt(int place) => (place % Places + Places) % Places;
    }
}
