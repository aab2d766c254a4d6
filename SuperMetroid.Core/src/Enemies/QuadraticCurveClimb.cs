using System;
using System.IO;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Enemies;

/// <summary>
/// A height climbed by the quadratic speed curve, one pass per step.
/// </summary>
/// <param name="Height">The height the curve must climb. Not negative.</param>
/// <param name="StepPerPass">How far along the curve each pass is.</param>
internal readonly partial record struct QuadraticCurveClimb(SignedSixteenSixteen Height, QuadraticSpeedCurvePlace StepPerPass)
{
    /// <summary>
    /// The number of finest steps needed to reach the place past the last mark
    /// of the curve; a climb that takes more passes never reaches its height.
    /// </summary>
    private static int MostPasses => QuadraticSpeedCurvePlace.PastLastMark.StepsOf(QuadraticSpeedCurvePlace.FinestStep);

    /// <summary>
    /// The first place, stepping from the start, whose summed speeds climb the whole height.
    /// </summary>
    internal QuadraticSpeedCurvePlace StartPlace
    {
        get
        {
            if (Height.IsNegative)
                throw new ArgumentOutOfRangeException(nameof(Height), Height, "A climb rises no lower than nothing.");

            var place = QuadraticSpeedCurvePlace.Start;
            var climbed = SignedSixteenSixteen.Zero;
            // MostPasses bounds the search, so a height the curve never reaches throws below
            // instead of looping forever.
            for (var pass = 0; pass < MostPasses; pass++)
            {
                // The place advances before its speed is added, so each pass counts the speed
                // where it lands, not where it left.
                place += StepPerPass;
                // Fractions below a 256th are dropped on every pass rather than carried into the
                // running sum.
                climbed += place.Speed.CoarseRise;
                if (climbed >= Height)
                    return place;
            }

            throw new InvalidDataException(
                $"A climb of {Height.InTwoFiftySixths} 256ths of a pixel at {StepPerPass.InTwoHundredFiftySixthsOfMark} "
                + "256ths of a mark a pass never reaches its height.");
        }
    }
}
