/*
 * Describes a turning-room display layer. It holds a floor view, an affine floor, a count of HUD
 * lines, an optional lower band and optional scenery, and the constructor checks the values that
 * depend on each other.
 */
using System;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering
{
    public sealed partial record TurningRoomLayer : DisplayLayer
    {
        public FloorView Transform { get; }
        public AffineFloor Floor { get; }
        public int HudLines { get; }
        public TurningRoomLowerBand? LowerBand { get; }
        public TurningRoomScenery? Scenery { get; init; }

        public TurningRoomLayer(FloorView transform, AffineFloor floor, int hudLines, TurningRoomLowerBand? lowerBand = null)
        {
            HudLines = Ensure.BetweenInclusive(0, 224, hudLines, nameof(hudLines));
            // HudLines is set first so this check uses the validated count. The band must start in
            // the range from HudLines up to 223; with 32 HUD lines, a FirstLine of 31 or of 224
            // throws.
            if (lowerBand is { } band && (band.FirstLine < HudLines || band.FirstLine >= 224))
                throw new ArgumentOutOfRangeException(nameof(lowerBand));

            Transform = transform;
            Floor = Ensure.NotNull(floor, nameof(floor));
            LowerBand = lowerBand;
        }
    }

    public readonly partial record struct TurningRoomLowerBand(int FirstLine, Offset16<BackgroundPixels> Scroll, RoomBackgroundLayer Room);
}
