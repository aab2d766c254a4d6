using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Platforms;

/// <summary>
/// Direction raised when a platform begins a horizontal move.
/// </summary>
internal readonly partial record struct PlatformCue(HorizontalDirection Movement);
