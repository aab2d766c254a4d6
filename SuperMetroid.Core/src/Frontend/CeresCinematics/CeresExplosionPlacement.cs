using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// Offset is in screen pixels; every listed DelayFrames is at least 1.
/// </summary>
internal readonly partial record struct CeresExplosionPlacement(Offset16<ScreenPixels> Offset, int DelayFrames);
