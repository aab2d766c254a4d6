using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// How a gameplay frame reaches the display: the packet that replaces the current one once the
/// runtime has stepped. CapturedGameplayFrames captures each frame the runtime publishes.
/// </summary>
internal interface IGameplayFramePublication
{
    DisplayPacket Publish(SuperMetroidRuntime runtime, RoomScope loaded, DisplayPacket current, int frameNumber);
}
