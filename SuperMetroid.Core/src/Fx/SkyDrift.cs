using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

// One room's sky drift: the rate at which its sky band scrolls horizontally
// against the room camera.
public sealed partial class SkyDrift
{
    /// <summary>
    /// Any signed speed, zero included, is stored unchecked; no range is enforced here.
    /// </summary>
    public SkyDrift(SignedSixteenSixteen speed)
    {
        Speed = speed;
    }

    // The per-frame horizontal drift rate of the room's sky, in
    // sixteen.sixteen sub-pixels.
    public SignedSixteenSixteen Speed { get; }
}
