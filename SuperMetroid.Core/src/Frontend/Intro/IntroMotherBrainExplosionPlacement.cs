using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Offset is signed in screen pixels; negative moves left or up.
/// </summary>
internal readonly partial record struct IntroMotherBrainExplosionPlacement(Offset16<ScreenPixels> Offset, int StartDelayFrames);
