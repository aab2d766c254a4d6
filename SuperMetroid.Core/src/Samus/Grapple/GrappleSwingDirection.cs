/*
 * Represents one of 32 grapple facings as a number, made either by rounding an angle to the
 * nearest facing or from a number checked against 0 through 31.
 */
using System.Linq;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// One of the grapple angle domain's 32 facings.
/// </summary>
public readonly partial record struct GrappleSwingDirection
{
    public const int Count = 32;

    public int Number { get; }

    public static GrappleSwingDirection Nearest(TrigonometryAngle angle) =>
        new(angle.NearestDirection(Count));

    public static GrappleSwingDirection FromNumber(int number) =>
        new(Ensure.BetweenInclusive(0, 31, number, "number"));

    private GrappleSwingDirection(int number)
    {
        Number = number;
    }

    /// <summary>
    /// Built through FromNumber, so index i holds direction number i.
    /// </summary>
    public static IReadOnlyList<GrappleSwingDirection> All { get; } =
        [.. Enumerable.Range(0, Count).Select(FromNumber)];
}
