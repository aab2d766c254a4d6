using System;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Runtime;

/// <summary>
/// The observable state of a gameplay frame once it has reached its frame boundary: the display
/// latched for it and the inputs gathered at the frame's end.
/// </summary>
public sealed partial record GameplayDisplayFrame(
    GameplayDisplayLatch Latched,
    GameplayFrameEndDisplayInputs FrameEnd)
{
    /// <summary>
    /// The colours this frame shows: those latched for the room.
    /// </summary>
    /// <exception cref="InvalidOperationException"><see cref="Latched"/> has not latched a room's
    /// frame.</exception>
    public FramePaint Paint
    {
        get
        {
            // Only a room latch carries colours. Any other latch throws instead of returning a
            // default, so read Paint only after a room frame is latched.
            if (Latched is not RoomFrameLatch room)
            {
                throw new InvalidOperationException("A gameplay frame shows colours once a frame boundary has latched a room's frame.");
            }

            return room.Colours;
        }
    }
}
