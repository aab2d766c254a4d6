namespace SuperMetroid.Core.Frontend.Ending;

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

// One shooting star of the wake: its acceleration, how its movement paces its sparkle, and the
// cycle the sweep starts it on.
internal readonly partial record struct EndingShootingStarDefinition(
    PixelVelocity<ScreenPixels> Acceleration,
    EndingShootingStarPace Pace,
    int Delay)
{
    // One that is animated: the sweep's acceleration, the animation's period, and the cycle it
    // starts on.
    internal static EndingShootingStarDefinition Animated(
        PixelVelocity<ScreenPixels> acceleration,
        int period,
        int delay) => new(acceleration, EndingShootingStarPace.Animated(period), delay);

    // One whose look stays still while it moves with its own acceleration.
    internal static EndingShootingStarDefinition Still(
        PixelVelocity<ScreenPixels> acceleration,
        int delay) => new(acceleration, EndingShootingStarPace.Still, delay);
}
