using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>Phantoon's eye gaze.</summary>
internal static partial class PhantoonEyeGaze {
    /// <summary>The eye animation for the given gaze direction.</summary>
    internal static PhantoonPartSegment EyeAnimation(CompassDirection direction) {
        // Gaze animations come from the pattern definitions table, keyed by compass direction.
        return PhantoonPatternDefinitions.EyeGazeAnimations[direction];
    }
}
