/*
 * Holds how far Phantoon moves along his path in one update as a SignedSixteenSixteen count of
 * places, built from whole places or a fraction, and turns it into a signed whole-place step for
 * whichever way he is going.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

// How far along Phantoon's path he moves in an update, in places with a fraction, whichever way he
// is going along it.
public readonly partial record struct PhantoonPathSpeed
{
    internal PhantoonPathSpeed(SignedSixteenSixteen places)
    {
        Places = places;
    }

    internal SignedSixteenSixteen Places { get; }

    public static PhantoonPathSpeed Zero { get; } = default;

    public static PhantoonPathSpeed FromPlaces(int places) =>
        new(SignedSixteenSixteen.FromWholePixels(places));

    public static PhantoonPathSpeed FromPlaceFraction(int numerator, int denominator) =>
        new(SignedSixteenSixteen.FromPixelFraction(numerator, denominator));

    public int WholePlaces => Places.WholePixels;

    /// <summary>
    /// Backwards negates the whole part, so a speed of 2 places gives -2; a value that is neither
    /// direction throws instead of moving him.
    /// </summary>
    public int WholePlacesAlong(PhantoonPathDirection direction) => direction switch
    {
        PhantoonPathDirection.Forwards => WholePlaces,
        PhantoonPathDirection.Backwards => -WholePlaces,
        _ => throw new System.ArgumentOutOfRangeException(nameof(direction), direction,
            "Undefined PhantoonPathDirection."),
    };

    /// <summary>
    /// Adding and negating act on the whole SignedSixteenSixteen value, fraction included, not on
    /// WholePlaces alone.
    /// </summary>
    public static PhantoonPathSpeed operator +(PhantoonPathSpeed speed, PhantoonPathSpeed change) =>
        new(speed.Places + change.Places);

    public static PhantoonPathSpeed operator -(PhantoonPathSpeed speed) =>
        new(-speed.Places);
}
