/*
 * Holds the Rio family's launch constants and two small launch calculations. Velocities and
 * gravities are built as whole or fractional pixels, and the trigger distances are plain integers.
 * RioLaunches reads these values to choose a Norfair rise speed from a random roll and to pick
 * which side Samus is on.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// The pinned tick-shared Rio launch constants.
/// </summary>
[StateGraph]
internal static partial class RioLaunchDefinitions
{
    /// <summary>
    /// Read by NorfairYVelocity: when this chance is taken, the slow rise speed is chosen instead
    /// of the fast one.
    /// </summary>
    internal static readonly RandomChance SlowLaunch =
        RandomChance.Highest(
            1,
            EnemyRandomRolls.RioSlowDive
        );

    [StateGraph]
    internal static readonly RandomClearBitsChance AttackHeldBack =
        RandomClearBitsChance.WhenAllClear([
            RandomSampleField.OneOf(2),
            RandomSampleField.SecondOf(2),
        ]);

    internal const int LowerNorfairFlameDrop = 12;

    /// <summary>
    /// 11/2 gives 5.5 pixels, and the X speed below is 3/2, or 1.5 pixels.
    /// </summary>
    internal static SignedEightEight RioYVelocity { get; } =
        SignedEightEight.FromPixelFraction(11, 2);

    internal static SignedEightEight RioXVelocity { get; } =
        SignedEightEight.FromPixelFraction(3, 2);

    internal static SignedEightEight NorfairXVelocity { get; } =
        SignedEightEight.FromPixels(1);

    internal static SignedEightEight LowerNorfairYVelocity { get; } =
        SignedEightEight.FromPixels(7);

    internal static SignedEightEight LowerNorfairXVelocity { get; } =
        SignedEightEight.FromPixels(1);

    internal static SignedEightEight NorfairFastYVelocity { get; } =
        SignedEightEight.FromPixels(7);

    /// <summary>
    /// 23/4 is 5.75 pixels, 1.25 pixels slower than the fast speed of 7.
    /// </summary>
    internal static SignedEightEight NorfairSlowYVelocity { get; } =
        SignedEightEight.FromPixelFraction(23, 4);

    /// <summary>
    /// 3/32 of a pixel is lighter than the 1/8 used by both Norfair variants.
    /// </summary>
    internal static SignedEightEight RioGravity { get; } =
        SignedEightEight.FromPixelFraction(3, 32);

    internal static SignedEightEight NorfairGravity { get; } =
        SignedEightEight.FromPixelFraction(1, 8);

    internal static SignedEightEight LowerNorfairGravity { get; } =
        SignedEightEight.FromPixelFraction(1, 8);

    /// <summary>
    /// Norfair reaches the farthest at 192, and Lower Norfair the shortest at 112.
    /// </summary>
    internal const int RioTriggerDistance = 160;
    internal const int NorfairTriggerDistance = 192;
    internal const int LowerNorfairTriggerDistance = 112;

    /// <summary>
    /// Negated one 256th of a pixel, the smallest fraction FromPixelFraction is given here.
    /// </summary>
    internal static SignedEightEight ReturnYVelocity { get; } =
        -SignedEightEight.FromPixelFraction(1, 256);
}

/// <summary>
/// Title-owned Rio launch calculations.
/// </summary>
[StateGraph]
internal static partial class RioLaunches
{
    /// <summary>
    /// A roll that SlowLaunch does not take yields 7 pixels, and a taken roll yields 5.75.
    /// </summary>
    internal static SignedEightEight NorfairYVelocity(int random) =>
        !RioLaunchDefinitions.SlowLaunch.IsTakenBy(random)
            ? RioLaunchDefinitions.NorfairFastYVelocity
            : RioLaunchDefinitions.NorfairSlowYVelocity;

    /// <summary>
    /// Compares whole pixels only, so fractions are ignored and ties count as Right: Samus at 100.9
    /// against a Rio at 100.1 gives Right, while Samus at 99.9 against 100 gives Left.
    /// </summary>
    internal static HorizontalDirection SideOfSamus(
        RoomEnemyPlace place,
        Samus.SamusState samus
    ) =>
        samus.Position.X.Whole >= place.Position.X.Whole
            ? HorizontalDirection.Right
            : HorizontalDirection.Left;
}
