/*
 * Liquid and Atmosphere both pass the resolver's sheet through OverlaySheet, which accepts only an
 * effect overlay sheet, then ask RoomEffectPictures for that effect type's artwork under the
 * room's appearance.
 */
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// Reads a room's effect overlay pictures out of the resolver's picture sheet.
/// </summary>
internal static partial class FxOverlayPictureResolution
{
    internal static LiquidArtwork Liquid(this WrittenPictureResolver resolver, RoomFxType type, RoomAppearanceView appearance) => RoomEffectPictures.Liquid(OverlaySheet(resolver), type, appearance);

    internal static AtmosphereArtwork Atmosphere(this WrittenPictureResolver resolver, RoomFxType type, RoomAppearanceView appearance) => RoomEffectPictures.Atmosphere(OverlaySheet(resolver), type, appearance);

    internal static WrittenPictureSheet OverlaySheet(WrittenPictureResolver resolver)
    {
        Ensure.NotNull(resolver, nameof(resolver));
        // A sheet on any other layer throws InvalidOperationException naming the sheet, so neither
        // extension reads pictures from the wrong layer.
        return resolver.Sheet.Layer == WrittenPictureLayer.FxOverlay
            ? resolver.Sheet
            : throw new InvalidOperationException(resolver.Sheet.Name + " pictures no effect overlay pictures.");
    }
}
