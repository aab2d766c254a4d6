using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Samus's vertical displacement for one frame with the extra displacement (conveyors, quicksand,
/// pushes) added, held like the horizontal one to at most 15 whole pixels either way.
/// </summary>
internal static partial class SamusExtraDisplacement
{
    private const int MostWholePixels = 15;

    /// <summary>
    /// The speed's displacement plus the extra vertical displacement.
    /// </summary>
    internal static SignedSixteenSixteen AddToVerticalSpeedDisplacement(
        SamusKinematicsState kinematics,
        SignedSixteenSixteen speedDisplacement) =>
        Clamped(speedDisplacement + Ensure.NotNull(kinematics).ExtraDisplacement.Y);

    /// <summary>
    /// The extra vertical displacement alone, or nothing when there is none this frame.
    /// </summary>
    internal static SignedSixteenSixteen? CalculateExtraOnlyVerticalDisplacement(SamusKinematicsState kinematics) =>
        Ensure.NotNull(kinematics).ExtraDisplacement.Y is { IsZero: false } extra ? Clamped(extra) : null;

    /// <summary>
    /// The displacement of a move that calculates no new speed. A velocity with a direction keeps
    /// its speed as it is; one without (Samus on her feet) probes down by a pixel more than the
    /// whole pixels of this frame's total horizontal speed, so a run down a slope keeps its footing.
    /// </summary>
    internal static SignedSixteenSixteen CalculateNoSpeedVerticalDisplacement(
        SamusKinematicsState kinematics,
        SamusHorizontalSpeedState horizontalSpeed)
    {
        Ensure.NotNull(kinematics);
        Ensure.NotNull(horizontalSpeed);
        SignedSixteenSixteen speedDisplacement = kinematics.VerticalVelocity.HasNoDirection
            ? SignedSixteenSixteen.FromWholePixels(horizontalSpeed.TotalSpeed.Whole + 1)
            : kinematics.VerticalVelocity.Displacement;
        return AddToVerticalSpeedDisplacement(kinematics, speedDisplacement);
    }

    private static SignedSixteenSixteen Clamped(SignedSixteenSixteen displacement) =>
        displacement.WithWholePixelsClamped(-MostWholePixels, MostWholePixels);
}
