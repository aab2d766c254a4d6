using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Owtch;

/// <summary>
/// Direction an animation cue sets the Owtch moving in.
/// </summary>
internal readonly partial record struct OwtchCue(HorizontalDirection Direction);
