using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
    /// <summary>
    /// Keeps only the fraction parts of a camera position, so they can be restored later.
    /// </summary>
    public sealed partial class CameraFractionsKeptAcrossGames : IStateGraphNode
    {
        public FixedPosition<RoomPixels> Fractions { get; private set; }

        public void Keep(FixedPosition<RoomPixels> cameraPosition)
        {
            // Whole parts are zeroed, so only the sub-pixel fractions of the camera survive until
            // Clear.
            Fractions = FixedPosition<RoomPixels>.Zero.WithFractionsOf(cameraPosition);
        }

        public void Clear()
        {
            Fractions = FixedPosition<RoomPixels>.Zero;
        }
    }
}
