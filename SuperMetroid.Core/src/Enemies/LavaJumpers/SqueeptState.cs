/*
 * Holds one Squeept's changing data (animation playback, vertical velocity, spawn position and
 * current action), which only code inside the assembly can set.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.LavaJumpers;

public sealed partial class SqueeptState {
    internal SqueeptState(SqueeptAction action) {
        Action = action;
    }

    internal AnimationPlayback<NorfairLavaJumperSegment> Playback { get; set; }
    public SignedEightEight YVelocity { get; internal set; }
    public Position16<RoomPixels> SpawnPosition { get; internal set; }
    public SqueeptAction Action { get; internal set; }

    /// <summary>
    /// Writes the result of Accelerated back through the setter, so each call applies gravity once
    /// more.
    /// </summary>
    internal void ApplyGravity(SignedEightEight gravity) {
        YVelocity = YVelocity.Accelerated(gravity);
    }
}
