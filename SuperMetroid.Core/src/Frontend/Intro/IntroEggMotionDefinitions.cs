/*
 * Holds the intro egg's motion tables: each shell fragment's start point and fixed sideways speed,
 * plus vertical speed curves that read a rising table and then add constant gravity.
 * IntroEggFallCurve.Speed indexes the rising table while the update count is inside it, then
 * returns FallGravity times the updates past its end. IntroEggMotion.FragmentFallSpeed follows
 * ShellFall for its 38 updates and then hands off to a caller-supplied past-curve stepper. Slime
 * launches pair a sideways speed with either the steep or the shallow curve.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

internal sealed partial record IntroEggFallCurve(
    ImmutableArray<SignedSixteenSixteen> RisingSpeeds,
    int Updates)
{
    internal SignedSixteenSixteen Speed(int updatesFlown)
    {
        // The uint cast folds negative counts into one check: -1 becomes a huge unsigned value, so
        // negatives and counts at or past Updates both throw.
        if ((uint)updatesFlown >= Updates)
        {
            throw new ArgumentOutOfRangeException(
                nameof(updatesFlown),
                updatesFlown,
                $"The curve covers {Updates} updates.");
        }
        // For ShellFall, with 14 rising entries, update 5 returns -7/4 px, update 14 returns zero
        // and update 20 returns 1/8 × 6 = 3/4 px.
        return updatesFlown < RisingSpeeds.Length
            ? RisingSpeeds[updatesFlown]
            : IntroEggMotionDefinitions.FallGravity * (updatesFlown - RisingSpeeds.Length);
    }
}

internal static partial class IntroEggMotion
{
    public static SignedSixteenSixteen FragmentFallSpeed(
        int updatesFlown,
        ShellFragmentFallPastCurve? pastCurve)
    {
        // pastCurve may be null while still on the curve; it is checked only once the curve runs
        // out, and its steps count from zero, so update 40 asks it for step 2.
        if (updatesFlown < IntroEggMotionDefinitions.ShellFall.Updates)
        {
            return IntroEggMotionDefinitions.ShellFall.Speed(updatesFlown);
        }
        return Ensure.NotNull(pastCurve).Step(updatesFlown - IntroEggMotionDefinitions.ShellFall.Updates);
    }

    public static Offset16<ScreenPixels> FragmentInitialPosition(IntroEggShellFragment fragment) =>
        IntroEggMotionDefinitions.ShellPiece(fragment).Start;

    /// <summary>
    /// This is a speed, not a position; IntroEggParticle adds it to X on every update.
    /// </summary>
    public static SignedSixteenSixteen FragmentX(IntroEggShellFragment fragment) =>
        IntroEggMotionDefinitions.ShellPiece(fragment).LaunchSpeed;
}

internal static partial class IntroEggMotionDefinitions
{
    /// <summary>
    /// Fragments start clustered between x 105 and 118 and y 147 and 155; negative launch speeds
    /// move left and positive ones right.
    /// </summary>
    internal static readonly IdentityTable<IntroEggShellFragment, IntroEggShellPiece> ShellPieces =
        new(new Dictionary<IntroEggShellFragment, IntroEggShellPiece>
        {
            [IntroEggShellFragment.UpperLeft] = new(
                new Offset16<ScreenPixels>(108, 147),
                SignedSixteenSixteen.FromPixelFraction(-3, 4)),
            [IntroEggShellFragment.UpperRight] = new(
                new Offset16<ScreenPixels>(115, 147),
                SignedSixteenSixteen.FromPixelFraction(1, 4)),
            [IntroEggShellFragment.Left] = new(
                new Offset16<ScreenPixels>(105, 152),
                SignedSixteenSixteen.FromPixelFraction(-1, 2)),
            [IntroEggShellFragment.Centre] = new(
                new Offset16<ScreenPixels>(112, 150),
                SignedSixteenSixteen.FromPixelFraction(-7, 8)),
            [IntroEggShellFragment.Right] = new(
                new Offset16<ScreenPixels>(118, 153),
                SignedSixteenSixteen.FromPixelFraction(1, 2)),
            [IntroEggShellFragment.Lower] = new(
                new Offset16<ScreenPixels>(115, 155),
                SignedSixteenSixteen.FromPixelFraction(1, 8)),
        });
    internal static IntroEggShellPiece ShellPiece(IntroEggShellFragment fragment) =>
        ShellPieces[fragment];

    /// <summary>
    /// Entry n is the vertical speed at update n, and negative values move up the screen.
    /// </summary>
    private static ImmutableArray<SignedSixteenSixteen> TwoSpellRise { get; } =
        ImmutableCollectionsMarshal.AsImmutableArray(new[]
        {
            SignedSixteenSixteen.FromWholePixels(-2),
            SignedSixteenSixteen.FromPixelFraction(-5, 4),
            SignedSixteenSixteen.FromPixelFraction(-11, 8),
            SignedSixteenSixteen.FromPixelFraction(-3, 2),
            SignedSixteenSixteen.FromPixelFraction(-13, 8),
            SignedSixteenSixteen.FromPixelFraction(-7, 4),
            SignedSixteenSixteen.FromPixelFraction(-15, 8),
            SignedSixteenSixteen.FromWholePixels(-1),
            SignedSixteenSixteen.FromPixelFraction(-1, 4),
            SignedSixteenSixteen.FromPixelFraction(-3, 8),
            SignedSixteenSixteen.FromPixelFraction(-1, 2),
            SignedSixteenSixteen.FromPixelFraction(-5, 8),
            SignedSixteenSixteen.FromPixelFraction(-3, 4),
            SignedSixteenSixteen.FromPixelFraction(-7, 8),
        });

    /// <summary>
    /// Seven steeper entries followed by all of TwoSpellRise, 21 in total; TwoSpellRise's
    /// initializer must stay above this one, because static initializers run in text order.
    /// </summary>
    private static ImmutableArray<SignedSixteenSixteen> ThreeSpellRise { get; } =
        ImmutableArray.Create(
            SignedSixteenSixteen.FromWholePixels(-3),
            SignedSixteenSixteen.FromPixelFraction(-9, 4),
            SignedSixteenSixteen.FromPixelFraction(-19, 8),
            SignedSixteenSixteen.FromPixelFraction(-5, 2),
            SignedSixteenSixteen.FromPixelFraction(-21, 8),
            SignedSixteenSixteen.FromPixelFraction(-11, 4),
            SignedSixteenSixteen.FromPixelFraction(-23, 8))
            .AddRange(TwoSpellRise);

    /// <summary>
    /// 38 updates: 14 from the rising table, then 24 gravity steps ending at 23/8 px.
    /// </summary>
    internal static IntroEggFallCurve ShellFall { get; } =
        new(TwoSpellRise,
            FragmentCurveFrames);

    internal const int FragmentCurveFrames = 38;

    internal const int SlimeShedRow = 145;

    /// <summary>
    /// Both slime curves give 48 gravity updates after their rising tables: 69 − 21 and 62 − 14.
    /// </summary>
    internal static IntroEggFallCurve SteepSlimeFall { get; } =
        new(ThreeSpellRise,
            69);

    internal static IntroEggFallCurve ShallowSlimeFall { get; } =
        new(TwoSpellRise,
            62);

    /// <summary>
    /// Pairs mirror each other: the same speed to the left and to the right, each with the same
    /// curve.
    /// </summary>
    internal static IReadOnlyList<IntroEggSlimeLaunch> SlimeLaunches { get; } =
        [
            new IntroEggSlimeLaunch(SignedSixteenSixteen.FromWholePixels(-1), SteepSlimeFall),
            new IntroEggSlimeLaunch(SignedSixteenSixteen.FromPixelFraction(-1, 2), ShallowSlimeFall),
            new IntroEggSlimeLaunch(SignedSixteenSixteen.FromWholePixels(1), SteepSlimeFall),
            new IntroEggSlimeLaunch(SignedSixteenSixteen.FromPixelFraction(1, 2), ShallowSlimeFall),
        ];

    /// <summary>
    /// IntroEggParticle deletes a fragment once its screen Y reaches this row.
    /// </summary>
    internal const int FragmentFloorY = 168;

    internal static readonly SignedSixteenSixteen FallGravity =
        SignedSixteenSixteen.FromPixelFraction(1, 8);
}
