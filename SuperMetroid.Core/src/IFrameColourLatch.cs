using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core;

/// <summary>
/// What latches a frame's colours at the accepted frame boundary: the room's shading and the
/// shades of the sprites shown over it.
/// </summary>
internal interface IFrameColourLatch
{
    FramePaint LatchColours(RoomScope room, SpriteFrameBuffer shownSprites);
}
