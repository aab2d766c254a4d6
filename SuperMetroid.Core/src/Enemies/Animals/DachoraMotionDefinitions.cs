using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Immutable motion parameter owner for every exact Dachora species and mode.
/// </summary>
internal static partial class DachoraMotionDefinitions
{
    /// <summary>The downward probe used only by waiting species.</summary>
    internal static readonly SignedSixteenSixteen WaitingFloorProbe =
        SignedSixteenSixteen.FromWholePixels(1);

    /// <summary>The downward pressure assigned, overwritten, or reassigned by running modes.</summary>
    internal static readonly SignedSixteenSixteen RunningFloorPress =
        SignedSixteenSixteen.FromWholePixels(1);

    /// <summary>The maximum horizontal speed of an ordinary running Dachora.</summary>
    internal static readonly SignedSixteenSixteen MaximumSpeed =
        SignedSixteenSixteen.FromWholePixels(8);

    /// <summary>The horizontal acceleration increment of either movement direction.</summary>
    internal static readonly SignedSixteenSixteen Acceleration =
        SignedSixteenSixteen.FromPixelFraction(1, 16);

    /// <summary>The constant horizontal speed used while Samus is Shinesparking.</summary>
    internal static readonly SignedSixteenSixteen FastRunSpeed =
        SignedSixteenSixteen.FromWholePixels(4);

    /// <summary>The maximum vertically composed downward speed.</summary>
    internal static readonly SignedSixteenSixteen MaximumFallSpeed =
        SignedSixteenSixteen.FromWholePixels(10);

    /// <summary>Samus must be crouching and at least this many pixels below.</summary>
    internal const int ChargeCrouchDepth = 8;

    /// <summary>The exact Samus-versus-Dachora horizontal wake-up distance.</summary>
    internal const int ActivationXDistance = 96;

    /// <summary>The exact Samus-versus-Dachora vertical wake-up distance.</summary>
    internal const int ActivationYDistance = 64;

    /// <summary>The whole-pixel speed that starts a left turn above its exact 96-pixel line.</summary>
    internal const int ShinesparkMaximumWholeSpeed = 15;

    /// <summary>
    /// This is the 96-pixel line named in ShinesparkMaximumWholeSpeed's summary. It has the same
    /// value as ActivationXDistance but is a separate constant, so changing one leaves the other as
    /// it is.
    /// </summary>
    internal const int LeftTurnX = 96;
    /// <summary>
    /// 1152 is twelve times LeftTurnX (12 × 96). It is written as a literal, so changing LeftTurnX
    /// does not move it.
    /// </summary>
    internal const int ShinesparkX = 1152;
}
