/*
 * Builds the pictured planes for the Ceres cinematics: a caption whose letters appear as the
 * typing state counts them, and the Zebes planet image. Both look up frames by name in the Ceres
 * cinematic picture sheet.
 */
#nullable enable
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

public static partial class CeresCinematicPictures
{
    public const string JapaneseCaption = "caption-japanese";
    public const string ZebesPlanet = "zebes";

    /// <summary>
    /// Letter frames are named by position, so letter 3 is caption-3; Caption uses this to fetch
    /// letters 0 through Letters-1.
    /// </summary>
    public static string CaptionLetter(int index) => $"caption-{index}";

    internal static PicturedPlane Caption(
        InstalledSpriteSheets sheets,
        SpaceColonyCaptionTyping? shown)
    {
        // With no typing state the caption is empty: zero letters and no katakana line.
        int letters = shown?.Letters ?? 0;
        var sheet = Ensure.NotNull(sheets, nameof(sheets))
            .Get(SpriteSheetId.CeresCinematicPictures);
        var pictures = ImmutableArray.CreateBuilder<PlacedPlanePicture>();
        // Each letter sits at y 192, with its x taken from SpaceColonyCaption.Left for that
        // position.
        for (int position = 0; position < letters; position++)
        {
            pictures.Add(new(
                sheet.Frame(CaptionLetter(position)),
                new Offset16<PlanePixels>(SpaceColonyCaption.Left(position), 192),
                PictureShading.Standard));
        }
        // The katakana line is placed at (96, 208) and is added only when the typing state shows
        // it.
        if (shown?.Shows == SpaceColonyCaptionText.WithKatakana)
        {
            pictures.Add(new(sheet.Frame(JapaneseCaption), new Offset16<PlanePixels>(96, 208),
                PictureShading.Standard));
        }
        return new(pictures.ToImmutable());
    }

    /// <summary>
    /// Zebes is a single picture at the default offset.
    /// </summary>
    internal static PicturedPlane Zebes(InstalledSpriteSheets sheets) => new(
    [
        new(Ensure.NotNull(sheets, nameof(sheets)).Get(SpriteSheetId.CeresCinematicPictures)
            .Frame(ZebesPlanet), new(), PictureShading.Standard),
    ]);

}
