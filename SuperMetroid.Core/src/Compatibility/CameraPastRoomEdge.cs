using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
    /// <summary>
    /// Wrapped coordinate arithmetic around the room edge, where a coordinate before the edge
    /// reads as a large unsigned value.
    /// </summary>
    public static partial class CameraPastRoomEdge
    {
        public static int At(int coordinate) => CoordinateAxis.Wrap(coordinate);

        /// <summary>
        /// FromCamera measures place against camera and CameraPast the reverse. Keep the operand
        /// order when swapping one call for the other.
        /// </summary>
        public static int FromCamera(int place, int camera) => CoordinateAxis.Difference(place, camera);

        public static int CameraPast(int camera, int place) => CoordinateAxis.Difference(camera, place);

        /// <summary>
        /// Compares two coordinates, unlike LiesBeforeRoom, which tests one coordinate read as
        /// signed.
        /// </summary>
        public static bool LiesBefore(int coordinate, int reference) => CoordinateAxis.Precedes(coordinate, reference);

        /// <summary>Whether the coordinate, read as signed, lies before the room edge.</summary>
        public static bool LiesBeforeRoom(int coordinate) => CoordinateAxis.AsSigned(coordinate) < 0;

        public static int Signed(int coordinate) => CoordinateAxis.AsSigned(coordinate);
    }
}
