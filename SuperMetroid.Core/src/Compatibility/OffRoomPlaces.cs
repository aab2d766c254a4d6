using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A room's second meaning for a place: a signed offset from its own far
/// edge, stored as a wrapped <see cref="Position16{TSpace}"/>. Which edge the
/// offset is measured from is the realizer's business, since it needs the
/// room's own bounds.
/// </summary>
public static partial class OffRoomPlaces
{
    /// <summary>
    /// A negative offset is stored wrapped, like the coordinates of Placed.
    /// </summary>
    public static int Place(int coordinate) =>
        global::SuperMetroid.Core.Spatial.CoordinateAxis.Wrap(coordinate);

    public static Position16<TSpace> Placed<TSpace>(
        Offset16<TSpace> signedPlace)
        where TSpace : global::SuperMetroid.Core.Spatial.ISpatialSpace
    {
        // Both axes are wrapped the same way as Place.
        return Position16<TSpace>.Wrapped(signedPlace.X, signedPlace.Y);
    }

    /// <summary>
    /// Only the whole of X is set, and it is wrapped like Place.
    /// </summary>
    public static FixedPosition<TSpace> WithWholeX<TSpace>(
        FixedPosition<TSpace> position,
        int whole)
        where TSpace : global::SuperMetroid.Core.Spatial.ISpatialSpace =>
        position.WithWrappedWholeX(whole);

    public static FixedPosition<TSpace> WithWholeY<TSpace>(
        FixedPosition<TSpace> position,
        int whole)
        where TSpace : global::SuperMetroid.Core.Spatial.ISpatialSpace =>
        position.WithWrappedWholeY(whole);

    public static FixedCoordinate WithWhole(
        FixedCoordinate coordinate,
        int whole) =>
        coordinate.WithWrappedWhole(whole);

    /// <summary>
    /// Whether the place lies before the room's own first edge — up or left
    /// of it — rather than past its other one: the two cut at the place's
    /// middle, which is what the whole's sign tests here.
    /// </summary>
    public static bool LiesBeforeRoom(int place) =>
        global::SuperMetroid.Core.Spatial.CoordinateAxis.AsSigned(place) < 0;

    /// <summary>
    /// Signed reads a stored place back as signed, undoing Place. LiesBeforeRoom is this same read
    /// tested against zero.
    /// </summary>
    public static int Signed(int place) =>
        global::SuperMetroid.Core.Spatial.CoordinateAxis.AsSigned(place);

    /// <summary>
    /// Each axis is read signed on its own.
    /// </summary>
    public static Offset16<TSpace> Signed<TSpace>(Position16<TSpace> place)
        where TSpace : global::SuperMetroid.Core.Spatial.ISpatialSpace
    {
        return new Offset16<TSpace>(
            global::SuperMetroid.Core.Spatial.CoordinateAxis.AsSigned(place.X),
            global::SuperMetroid.Core.Spatial.CoordinateAxis.AsSigned(place.Y));
    }
}
