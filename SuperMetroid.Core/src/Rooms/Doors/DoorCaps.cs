using System;
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// The images of door caps: which paint a shown frame is drawn in, and the looks a cap passes
/// through while opening.
/// </summary>
internal static partial class DoorCaps
{
    /// <summary>The image a shown frame draws for a cap in this paint and orientation.</summary>
    internal static RoomObjectDraw Image(DoorCapPaint paint, ColoredDoorOrientation orientation, DoorCapShown image) =>
        PaintsShown[image.Paint](paint).Of(orientation, image.Look);

    /// <summary>The paint each shown frame is drawn in: the cap's own, or always grey or blue.</summary>
    private static IdentityTable<DoorCapShownPaint, Func<DoorCapPaint, DoorCapPaint>> PaintsShown { get; } =
        new(new Dictionary<DoorCapShownPaint, Func<DoorCapPaint, DoorCapPaint>>
        {
            [DoorCapShownPaint.Own] = paint => paint,
            [DoorCapShownPaint.Grey] = _ => DoorCapPaint.Grey,
            [DoorCapShownPaint.Blue] = _ => DoorCapPaint.Blue,
        });

    /// <summary>The looks a cap passes through while opening, from closed on.</summary>
    internal static IReadOnlyList<DoorCapLook> OpeningLooks { get; } =
        [DoorCapLook.Closed, DoorCapLook.Ajar, DoorCapLook.HalfOpen, DoorCapLook.NearlyOpen];
}
