namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The surface line standing in for a room with no water, one above every liquid this engine draws.
/// </summary>
public static partial class AbsentWaterSurfaceLine
{
    /// <summary>
    /// This sits one row above row zero, so MouthIsUnder holds for every mouth at -1 or below.
    /// SplashPlace hands this negative row to OffRoomPlaces.
    /// </summary>
    private const int LineAboveRoom = -1;

    /// <summary>
    /// Whether a mouth at this height is in water. Inclusive, so the stand-in holds on its
    /// own surface line: <c>-1</c>, neither entering nor changing in air.
    /// </summary>
    public static bool MouthIsUnder(int mouthY) => mouthY >= LineAboveRoom;

    /// <summary>
    /// The compatibility place a water entry records in a room with no water. No cell at a
    /// negative row resolves to a <see cref="Place"/>, so this has the place's identity without
    /// having position; the record ignores it for this case and reads back without one.
    /// </summary>
    public static int SplashPlace => OffRoomPlaces.Place(LineAboveRoom);
}
