namespace SuperMetroid.Core.Areas.Tourian;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

// Settings for the particles the statue launches.
internal static partial class TourianStatueParticleDefinitions
{
	// The launch angle and its offset in pixels.
	internal const int LaunchAngleCentring = 32;
	/// <summary>
	/// Offsets are 1 pixel across and 4 pixels vertically. LaunchAngleCentring is 32, half the 64
	/// values LaunchAngle draws from.
	/// </summary>
	internal const int LaunchAcrossPixels = 1;
	internal const int LaunchVerticalPixels = 4;

	// 4 pixels above the surface line.
	internal const int SplashHeightAboveSurface = 4;

	internal const int SunkDepth = 0x100;

	// One of 64 values.
	internal static readonly RandomSampleField LaunchAngle = RandomSampleField.OneOf(0x40);

	// 1/16 of a pixel.
	internal static readonly SignedEightEight Gravity = SignedEightEight.FromPixelFraction(1, 16);
}
