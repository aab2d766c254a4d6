/*
 * Publishes a gameplay frame: the runtime builds the display frame for the loaded room, and a
 * capture of it is wrapped in a packet with the given frame number.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Frontend;

internal sealed partial class CapturedGameplayFrames : IGameplayFramePublication
{
    private CapturedGameplayFrames()
    {
    }

    /// <summary>
    /// The constructor is private, so this is the only instance.
    /// </summary>
    public static CapturedGameplayFrames Instance { get; } = new();

    public DisplayPacket Publish(SuperMetroidRuntime runtime, RoomScope loaded, DisplayPacket current, int frameNumber)
    {
        Ensure.NotNull(runtime);
        GameplayDisplayFrame frame = runtime.PublishDisplayFrame(loaded);
        return new DisplayPacket(frameNumber, GameplayDisplayCapture.Capture(frame));
    }
}
