using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Powamp;

// PowampMotion owns compact measured motion facts, not current body phase.
[StateGraph]
internal static partial class PowampMotion
{
    /// <summary>
    /// Fixed lookups by pose and direction. This class holds no saved state, only its registered
    /// name.
    /// </summary>
    internal static int BalloonHeight(PowampBalloonPose pose) => PowampMotionDefinitions.BalloonHeights[pose];

    internal static PixelVelocity<RoomPixels> SpikeAcceleration(CompassDirection direction) =>
        PowampMotionDefinitions.SpikeAccelerations[direction];
}
