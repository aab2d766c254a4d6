/*
 * Holds the fixed frame and room-pixel position where the dead Torizo's sand heap is drawn.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Artwork
{
    internal static partial class DeadTorizoArtworkDefinitions
    {
        internal const EnemyFrameId SandHeapFrame = EnemyFrameId.DeadTorizoRubbleMound;
        internal static readonly Position16<RoomPixels> SandHeapPlace = new(296, 187);
    }
}
