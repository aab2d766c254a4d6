using System.IO;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The authored speeds of the quadratic speed curve, looked up by mark.
/// </summary>
public static partial class QuadraticSpeedCurve
{
    /// <summary>
    /// The speed at <paramref name="mark"/>.
    /// </summary>
    public static QuadraticCurveSpeed AtMark(int mark)
    {
        // The bounds come from the Speeds array itself, so the lookup below cannot index past its
        // end.
        if (mark < 0 || mark >= QuadraticSpeedCurveDefinitions.Speeds.Length)
        {
            throw new InvalidDataException(
                $"Quadratic speed curve mark {mark} is outside the {QuadraticSpeedCurveDefinitions.MarkCount} authored marks.");
        }

        return QuadraticSpeedCurveDefinitions.Speeds[mark];
    }
}
