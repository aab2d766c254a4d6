using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Source-traceable state positions and scroll rates for the Intro's laboratory pages.
/// </summary>
internal static partial class IntroLaboratoryDefinitions
{
    /// <summary>
    /// Plane-page scroll during baby delivery: (32, 8).
    /// </summary>
    internal static Offset16<PlanePixels> DeliveryPageScroll { get; } = new(32, 8);

    /// <summary>
    /// Plane-page pan rate during baby delivery: (-1, 0).
    /// </summary>
    internal static Offset16<PlanePixels> DeliveryPagePan { get; } = new(-1, 0);

    /// <summary>
    /// Screen-space 2I-alignment rate for the displayed count: (1, 0).
    /// </summary>
    internal static Offset16<ScreenPixels> DeliveredBabyCounterPan { get; } = new(1, 0);

    /// <summary>
    /// Screen-space rate for the supplemental Step 3 Y alignment: (0, -1),
    /// stopping at a $0600/$FF negative remainder.
    /// </summary>
    internal static Offset16<ScreenPixels> ExaminedBabyRise { get; } = new(0, -1);

    /// <summary>
    /// Plane-page rate during capsule examination: (0, 1) from the fixed
    /// $0964 start, and never fractional.
    /// </summary>
    internal static Offset16<PlanePixels> ExaminationPageScroll { get; } = new(0, 1);

    /// <summary>
    /// Plane-page end for the examination. ROM's closed post-advance guard keeps
    /// the final positive Y remainder exactly $FF.
    /// </summary>
    internal const int ExaminationPageEndY = 8;

    /// <summary>
    /// Plane-page start for the examination.
    /// </summary>
    internal static Offset16<PlanePixels> ExaminationPageStartScroll { get; } = new(0, -24);
}
