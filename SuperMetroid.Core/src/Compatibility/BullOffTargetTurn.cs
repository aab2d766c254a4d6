using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
    /// <summary>
    /// Folds the difference between two orientations into a small relative turn.
    /// </summary>
    public static partial class BullOffTargetTurn
    {
        /// <param name="heading">The 8-bit orientation the enemy faces.</param>
        /// <param name="bearing">The 8-bit orientation from enemy to the target.</param>
        public static TrigonometryAngle Of(TrigonometryAngle heading, TrigonometryAngle bearing)
        {
            // Heading 10 and bearing 250 give 240, which folds to a turn of 16. A negative
            // difference is only made positive.
            int difference = bearing.RawValue - heading.RawValue;
            return new TrigonometryAngle(difference >= TrigonometryAngle.HalfTurn.RawValue
                ? 256 - difference
                : Math.Abs(difference));
        }
    }
}
