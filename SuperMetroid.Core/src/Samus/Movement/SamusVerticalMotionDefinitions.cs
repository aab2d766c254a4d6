/*
 * Holds Samus's fixed vertical-motion constants: launch, bomb-jump and knockback speeds,
 * gravities, and falling limits and bounce speeds. Most tables are keyed by SamusLiquidMedium, and
 * the two launch tables nest a second lookup by SamusLaunchKind. Every member is static and
 * initialized once, and there are no methods, so callers only read values and need no call order.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

[StateGraph]
[StateGraphCatalog]
internal static partial class SamusVerticalMotionDefinitions
{
    /// <summary>
    /// An int count of whole pixels rather than fixed-point, the form AfterGravity's
    /// terminalWholePixels takes; there, a falling velocity whose Speed.Whole equals this value is
    /// returned unchanged instead of gaining acceleration.
    /// </summary>
    internal const int TerminalFallWholeSpeed = 5;

    /// <summary>
    /// A get-only auto-property whose initializer runs once, so every read returns the same
    /// one-whole-pixel value.
    /// </summary>
    internal static UnsignedSixteenSixteen BallBounceSpeed
    {
        get;
    } = UnsignedSixteenSixteen.FromWholePixels(1);

    /// <summary>
    /// Kept as whole pixels in an int, like TerminalFallWholeSpeed, not as UnsignedSixteenSixteen.
    /// </summary>
    internal const int BallBounceFallingSpeed = 5;

    /// <summary>
    /// Covers Air, Water and LavaOrAcid; the two liquid entries share one value, and Air differs.
    /// </summary>
    internal static readonly IdentityTable<SamusLiquidMedium, UnsignedSixteenSixteen> BombJumpSpeeds = new(new Dictionary<SamusLiquidMedium, UnsignedSixteenSixteen>
    {
        [SamusLiquidMedium.Air] = UnsignedSixteenSixteen.FromPixelFraction(11, 4),
        [SamusLiquidMedium.Water] = UnsignedSixteenSixteen.FromPixelFraction(1, 16),
        [SamusLiquidMedium.LavaOrAcid] = UnsignedSixteenSixteen.FromPixelFraction(1, 16)
    });

    /// <summary>
    /// A two-step lookup, first by medium and then by launch kind; in LavaOrAcid both kinds map to
    /// the same speed, while Air and Water tell them apart.
    /// </summary>
    internal static readonly IdentityTable<SamusLiquidMedium, IdentityTable<SamusLaunchKind, UnsignedSixteenSixteen>> HighJumpLaunchSpeeds = new(new Dictionary<SamusLiquidMedium, IdentityTable<SamusLaunchKind, UnsignedSixteenSixteen>>
    {
        [SamusLiquidMedium.Air] = new(new Dictionary<SamusLaunchKind, UnsignedSixteenSixteen>
        {
            [SamusLaunchKind.WallJump] = UnsignedSixteenSixteen.FromPixelFraction(11, 2),
            [SamusLaunchKind.Jump] = UnsignedSixteenSixteen.FromWholePixels(6)
        }),
        [SamusLiquidMedium.Water] = new(new Dictionary<SamusLaunchKind, UnsignedSixteenSixteen>
        {
            [SamusLaunchKind.WallJump] = UnsignedSixteenSixteen.FromPixelFraction(1, 2),
            [SamusLaunchKind.Jump] = UnsignedSixteenSixteen.FromPixelFraction(5, 2)
        }),
        [SamusLiquidMedium.LavaOrAcid] = new(new Dictionary<SamusLaunchKind, UnsignedSixteenSixteen>
        {
            [SamusLaunchKind.WallJump] = UnsignedSixteenSixteen.FromPixelFraction(7, 2),
            [SamusLaunchKind.Jump] = UnsignedSixteenSixteen.FromPixelFraction(7, 2)
        })
    });

    /// <summary>
    /// All three entries are whole pixels; Water and LavaOrAcid share a value.
    /// </summary>
    internal static readonly IdentityTable<SamusLiquidMedium, UnsignedSixteenSixteen> KnockbackSpeeds = new(new Dictionary<SamusLiquidMedium, UnsignedSixteenSixteen>
    {
        [SamusLiquidMedium.Air] = UnsignedSixteenSixteen.FromWholePixels(5),
        [SamusLiquidMedium.Water] = UnsignedSixteenSixteen.FromWholePixels(2),
        [SamusLiquidMedium.LavaOrAcid] = UnsignedSixteenSixteen.FromWholePixels(2)
    });

    /// <summary>
    /// Same shape as HighJumpLaunchSpeeds, but every entry here, Air included, is built from a
    /// pixel fraction.
    /// </summary>
    internal static readonly IdentityTable<SamusLiquidMedium, IdentityTable<SamusLaunchKind, UnsignedSixteenSixteen>> UnassistedLaunchSpeeds = new(new Dictionary<SamusLiquidMedium, IdentityTable<SamusLaunchKind, UnsignedSixteenSixteen>>
    {
        [SamusLiquidMedium.Air] = new(new Dictionary<SamusLaunchKind, UnsignedSixteenSixteen>
        {
            [SamusLaunchKind.WallJump] = UnsignedSixteenSixteen.FromPixelFraction(37, 8),
            [SamusLaunchKind.Jump] = UnsignedSixteenSixteen.FromPixelFraction(39, 8)
        }),
        [SamusLiquidMedium.Water] = new(new Dictionary<SamusLaunchKind, UnsignedSixteenSixteen>
        {
            [SamusLaunchKind.WallJump] = UnsignedSixteenSixteen.FromPixelFraction(1, 4),
            [SamusLaunchKind.Jump] = UnsignedSixteenSixteen.FromPixelFraction(7, 4)
        }),
        [SamusLiquidMedium.LavaOrAcid] = new(new Dictionary<SamusLaunchKind, UnsignedSixteenSixteen>
        {
            [SamusLaunchKind.WallJump] = UnsignedSixteenSixteen.FromPixelFraction(21, 8),
            [SamusLaunchKind.Jump] = UnsignedSixteenSixteen.FromPixelFraction(11, 4)
        })
    });

    /// <summary>
    /// Per-frame accelerations in the form AfterGravity's acceleration takes: that method subtracts
    /// it from Speed while not falling and adds it while falling.
    /// </summary>
    internal static readonly IdentityTable<SamusLiquidMedium, UnsignedSixteenSixteen> Gravities = new(new Dictionary<SamusLiquidMedium, UnsignedSixteenSixteen>
    {
        [SamusLiquidMedium.Air] = UnsignedSixteenSixteen.FromPixelFraction(7, 64),
        [SamusLiquidMedium.Water] = UnsignedSixteenSixteen.FromPixelFraction(1, 32),
        [SamusLiquidMedium.LavaOrAcid] = UnsignedSixteenSixteen.FromPixelFraction(9, 256)
    });

    /// <summary>
    /// The air counterpart of SpaceJumpLiquidMinimumFallingSpeed below.
    /// </summary>
    internal static UnsignedSixteenSixteen SpaceJumpAirMinimumFallingSpeed
    {
        get;
    } = UnsignedSixteenSixteen.FromPixelFraction(5, 2);

    internal static UnsignedSixteenSixteen SpaceJumpLiquidMinimumFallingSpeed
    {
        get;
    } = UnsignedSixteenSixteen.FromPixelFraction(1, 2);

    /// <summary>
    /// Five whole pixels, the same whole count as TerminalFallWholeSpeed, but held as fixed-point.
    /// </summary>
    internal static UnsignedSixteenSixteen SpaceJumpFallingSpeedLimit
    {
        get;
    } = UnsignedSixteenSixteen.FromWholePixels(5);

    internal static UnsignedSixteenSixteen CeresRidleyShoveFallingSpeed
    {
        get;
    } = UnsignedSixteenSixteen.FromWholePixels(5);

    /// <summary>
    /// Zero, unlike BallBounceSpeed's one whole pixel.
    /// </summary>
    internal static UnsignedSixteenSixteen SecondBallBounceSpeed
    {
        get;
    } = UnsignedSixteenSixteen.Zero;
}
