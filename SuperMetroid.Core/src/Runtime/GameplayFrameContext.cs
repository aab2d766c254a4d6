/*
 * Carries one gameplay frame's state: Samus's camera point as it stood at frame start, unchanged
 * afterwards, plus a Samus control frame.
 */
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Runtime;

internal sealed partial class GameplayFrameContext
{
    public GameplayFrameContext(FixedPosition<RoomPixels> samusCameraPointAtFrameStart)
    {
        SamusCameraPointAtFrameStart = samusCameraPointAtFrameStart;
        // Each context builds its own control frame, so no instance is shared between frames.
        Samus = new SamusControlFrame();
    }

    internal FixedPosition<RoomPixels> SamusCameraPointAtFrameStart { get; }

    internal SamusControlFrame Samus { get; }
}
