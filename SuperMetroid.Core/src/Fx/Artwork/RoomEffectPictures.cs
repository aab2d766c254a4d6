using System.Collections.Generic;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>
/// The names a room's effect is catalogued under: <c>Fx&lt;keyword&gt;</c>, the keyword being the
/// effect's <see cref="RoomFxTypeKeys.Installed"/> keyword.
/// </summary>
public static partial class RoomEffectPictures
{
    /// <summary>
    /// The name of the picture a liquid's surface is cut from.
    /// </summary>
    public static string SurfaceName(RoomFxType type) =>
        "Fx" + RoomFxTypeKeys.Installed.Of(type) + ".Surface";

    /// <summary>
    /// The name of the picture a liquid's body is cut from.
    /// </summary>
    public static string BodyName(RoomFxType type) => "Fx" + RoomFxTypeKeys.Installed.Of(type) + ".Body";

    /// <summary>
    /// The name of the picture an effect's atmosphere is catalogued under.
    /// </summary>
    public static string AtmosphereName(RoomFxType type) => "Fx" + RoomFxTypeKeys.Installed.Of(type);

    /// <summary>
    /// The picture names for <paramref name="type"/>: the surface and body pictures for a liquid
    /// (see <see cref="SurfaceName"/>, <see cref="BodyName"/>), else one <see cref="AtmosphereName"/> picture.
    /// </summary>
    public static IEnumerable<string> NamesOf(RoomFxType type)
    {
        // For a keyword K, a liquid yields "FxK.Surface" and "FxK.Body", and any other type yields
        // the single name "FxK".
        if (!RoomFxTypes.ShowsLiquid(type))
        {
            return [AtmosphereName(type)];
        }

        // Surface comes before body, the same order Liquid passes them to LiquidArtwork.
        return [SurfaceName(type), BodyName(type)];
    }

    /// <summary>
    /// A room's liquid artwork, cut out of its <see cref="WrittenPictureSheet"/> by
    /// <see cref="SurfaceName"/> and <see cref="BodyName"/> for the given appearance.
    /// </summary>
    public static LiquidArtwork Liquid(
        WrittenPictureSheet sheet,
        RoomFxType type,
        RoomAppearanceView appearance)
    {
        Ensure.NotNull(sheet);

        // Both names are built from the same type, so a surface and body always come from one
        // effect; LiquidArtwork then rejects either if it shows nothing.
        return new LiquidArtwork(
            sheet.Picture(SurfaceName(type), appearance),
            sheet.Picture(BodyName(type), appearance));
    }

    /// <summary>
    /// A room's atmosphere artwork, cut out of its <see cref="WrittenPictureSheet"/> by
    /// <see cref="AtmosphereName"/> for the given appearance.
    /// </summary>
    public static AtmosphereArtwork Atmosphere(
        WrittenPictureSheet sheet,
        RoomFxType type,
        RoomAppearanceView appearance)
    {
        Ensure.NotNull(sheet);

        // Which of Atmosphere or Liquid fits a type is left to the caller.
        return new AtmosphereArtwork(
            sheet.Picture(AtmosphereName(type), appearance));
    }
}
