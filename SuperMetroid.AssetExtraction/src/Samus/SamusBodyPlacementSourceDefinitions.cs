using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Named source structures for vanilla Samus body placement decoding.
/// </summary>
internal static partial class SamusBodyPlacementSourceDefinitions {
	/// <summary>
	/// Where the 253 poses' art origins (one byte a pose number) stand. No file of this project gives the
	/// table's address, so the entry stands empty and <see cref="SamusBodyTableDecoding.Decode"/> refuses
	/// until it is listed.
	/// </summary>
	internal static SnesAddress? ArtOrigins { get; } = null;

	/// <summary>One landing row covers right and left landing for four movement contexts.</summary>
	internal const int LandingByteCount = 16;

	/// <summary>One landing ROM row covers right and left facings.</summary>
	internal const int LandingPoseByteCount = 4;

	/// <summary>The length of the crouch posture table.</summary>
	internal const int PostureByteCount = 24;

	/// <summary>The posture table entries read per crouch pose.</summary>
	internal const int PosturePoseByteCount = 2;

	/// <summary>One standing-Samus energy-drain route.</summary>
	internal const int DrainedByteCount = 32;

	/// <summary>Frames from this column onward read the pinned forward-facing rise.</summary>
	internal const int ForwardFacingFirstLaterFrame = 2;

	/// <summary>The pinned forward-facing rise in source pixels.</summary>
	internal const int ForwardFacingLaterRise = 1;

	/// <summary>Frames from this column onward read the pinned standing-drain rise.</summary>
	internal const int DrainedStandingFirstLaterFrame = 5;

	/// <summary>The pinned standing-drain rise in source pixels.</summary>
	internal const int DrainedStandingLaterRise = 3;

	/// <summary>
	/// Converts a world-space model point to the live PPU cover coordinate.
	/// </summary>
	internal static Offset16<ScreenPixels> ChestCoverFromWorldPoint { get; } = new(-7, -17);
}
