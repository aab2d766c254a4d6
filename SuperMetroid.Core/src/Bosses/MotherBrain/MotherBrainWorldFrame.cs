using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// A Mother-Brain artwork submission whose room-space position may have been displaced.
/// </summary>
internal readonly partial record struct MotherBrainWorldFrame(
    EnemyFrameId Frame,
    Position16<RoomPixels> World,
    PictureShading Shading);
