using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// The rules of the atmospheric particles: which splash a movement kicks up and which running
/// frames throw up particles.
/// </summary>
internal static partial class SamusAtmosphericEffects
{
    /// <summary>
    /// The water splash the movement type kicks up.
    /// </summary>
    internal static WaterSplashKind WaterSplashFor(SamusMovementType movementType)
        => SamusMovementTypeDefinitions.Movements[movementType].Splash;

    /// <summary>
    /// Whether the picture is one of the running stride's foot-contact frames. A frame outside the
    /// run's stride is rejected.
    /// </summary>
    internal static bool IsRunningFootContact(SamusAnimationFrame strideFrame)
    {
        // A frame from another segment, or an index outside the run's delay list, throws instead
        // of returning false, so a bad caller shows up at once.
        if (strideFrame.Segment != SamusAnimationSegmentName.Run
            || strideFrame.Frame < 0 || strideFrame.Frame >= SamusAnimationDelayDefinitions.RunningAnimation.Segment(SamusAnimationSegmentName.Run).Delays.Count)
            throw new InvalidDataException($"Running animation frame {strideFrame} is outside the run's stride.");

        // Only the two foot-contact frames count. Every other run frame gives false.
        return strideFrame == SamusAnimationFrames.RunFirstFootContact || strideFrame == SamusAnimationFrames.RunSecondFootContact;
    }
}
