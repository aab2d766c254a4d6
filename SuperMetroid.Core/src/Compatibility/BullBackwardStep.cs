using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
    /// <summary>The fractional-borrow quirk of negating a 15.16 step.</summary>
    public static partial class BullBackwardStep
    {
        /// <summary>The smallest nonzero 15.16 value.</summary>
        private static readonly SignedSixteenSixteen FinestDistance = SignedSixteenSixteen.FromPixelFraction(1, 65536);

        /// <summary>
        /// Negates the forward step. Zero stays zero; a whole step goes one finest unit further back.
        /// </summary>
        public static SignedSixteenSixteen Of(SignedSixteenSixteen forward)
        {
            // Zero has a zero fraction, so without this check it would become minus one finest
            // unit.
            if (forward == SignedSixteenSixteen.Zero)
            {
                return SignedSixteenSixteen.Zero;
            }

            // Forward 2.0 gives -2 minus 1/65536, while 1.5 gives exactly -1.5. Only whole steps
            // take the extra unit.
            return forward.Fraction == 0
                ? -forward - FinestDistance
                : -forward;
        }
    }
}
