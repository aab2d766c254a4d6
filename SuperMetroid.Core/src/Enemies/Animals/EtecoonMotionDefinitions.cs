/*
 * Fixed-point speeds and one lookahead distance for Etecoon motion, each built from a whole number
 * of pixels.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Etecoon speeds.
/// </summary>
internal static partial class EtecoonMotionDefinitions
{
    internal static readonly SignedSixteenSixteen HopSpeed = SignedSixteenSixteen.FromWholePixels(-3);
    internal static readonly SignedSixteenSixteen LongJumpSpeed = SignedSixteenSixteen.FromWholePixels(-4);
    internal static readonly SignedSixteenSixteen LongJumpLandingSpeed = SignedSixteenSixteen.FromWholePixels(-1);
    /// <summary>
    /// The two run speeds mirror each other at 2 and -2 pixels, and only a rightward wall lookahead
    /// of 32 pixels is defined.
    /// </summary>
    internal static readonly SignedSixteenSixteen RightRunSpeed = SignedSixteenSixteen.FromWholePixels(2);
    internal static readonly SignedSixteenSixteen LeftRunSpeed = SignedSixteenSixteen.FromWholePixels(-2);
    internal static readonly SignedSixteenSixteen RightWallLookahead = SignedSixteenSixteen.FromWholePixels(32);
}
