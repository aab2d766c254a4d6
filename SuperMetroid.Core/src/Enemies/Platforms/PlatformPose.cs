namespace SuperMetroid.Core.Enemies.Platforms;

using SuperMetroid.Core.Spatial;

/// <summary>
/// Complete live painting choice for a Platform. Immutable by design: a mutable holder would let a
/// half-updated state read as drawable, while the boundary should emit one structurally complete
/// replacement value per body change.
/// </summary>
internal readonly partial record struct PlatformPose(
	PlatformKind Kind,
	PlatformVerticalArt Art,
	HorizontalDirection Direction);
