/*
 * Builds the sprite-sheet sources for Samus's atmospheric effects: footstep splash, lava and dust,
 * diving splash and bubbles. Footstep splash and lava/dust frames are resolved by index from the
 * atmospheric artwork, while diving splash and bubble frames are looked up by name in the
 * spritemaps. The single-argument Sources overload pulls both from the Samus body inputs and
 * delegates to the three-argument one.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
namespace SuperMetroid.AssetExtraction.Samus;
/// <summary>Atmosphere and bubble frames.</summary>
internal static partial class SamusAtmosphereSheetComposer
{
    /// <summary>All atmosphere and bubble frame names in export order.</summary>
    internal static IEnumerable<string> Frames => SamusAtmosphereSheetDefinitions.FootstepSplash.Concat(SamusAtmosphereSheetDefinitions.LavaAndDust).Concat(SamusAtmosphereSheetDefinitions.DivingSplash).Concat(SamusAtmosphereSheetDefinitions.Bubbles).Select(SamusAtmosphereSheetDefinitions.FrameName);
    /// <summary>Resolves the atmospheric artwork and spritemaps of the Samus body sources.</summary>
    internal static SpriteSheetSources Sources(SamusSheetInputs inputs) => Sources(inputs, Ensure.NotNull(inputs).SamusBody.Body.Spritemaps, inputs.SamusBody.Body.Atmosphere);
    internal static SpriteSheetSources Sources(SamusSheetInputs inputs, SamusSpritemapSources spritemaps, SamusAtmosphericSourceArtwork atmosphere)
    {
        Ensure.NotNull(inputs);
        Ensure.NotNull(spritemaps);
        Ensure.NotNull(atmosphere);
        var frames = new List<SheetFrameSource>();
        // The Select index is the frame's position within its group, so the third footstep
        // definition asks for frame 2 of the footstep splash type.
        foreach (var picture in SamusAtmosphereSheetDefinitions.FootstepSplash.Select(
                     (picture, frame) => Direct(inputs, atmosphere, SamusAtmosphereSheetDefinitions.FrameName(picture), SamusAtmosphericPictures.FootstepSplash, frame)))
            frames.Add(picture);
        foreach (var picture in SamusAtmosphereSheetDefinitions.LavaAndDust.Select(
                     (picture, frame) => Direct(inputs, atmosphere, SamusAtmosphereSheetDefinitions.FrameName(picture), SamusAtmosphericPictures.LavaAndDust, frame)))
            frames.Add(picture);
        // These frames are matched by name, so each name must agree with a spritemap atmosphere
        // entry.
        foreach (var definition in SamusAtmosphereSheetDefinitions.DivingSplash
                     .Concat(SamusAtmosphereSheetDefinitions.Bubbles))
        {
            frames.Add(Spritemap(inputs, spritemaps, SamusAtmosphereSheetDefinitions.FrameName(definition)));
        }
        // Frames are appended in the same group order that Frames yields, which keeps names and
        // sheet slots aligned.
        return new(frames, inputs.SuitedColours(), ObjectSelectionCodec.GameplaySizes, Shades: inputs.Shades);
    }
    private static SheetFrameSource Direct(SamusSheetInputs inputs, SamusAtmosphericSourceArtwork atmosphere, string name, SamusAtmosphericPictures type, int frame)
    {
        // A missing direct frame aborts the whole sheet with InvalidDataException instead of
        // leaving a gap.
        if (!atmosphere.TryResolve(type, frame, out var part))
            throw new InvalidDataException(
                $"Atmospheric type {type} frame {frame} has no installed sprite.");
        return new(name, SpritePartFrames.SmallObject(part, 0), inputs.StandardObjects);
    }
    /// <summary>
    /// An unknown name still produces a frame with that name but no parts, so the sheet keeps its
    /// slot.
    /// </summary>
    private static SheetFrameSource Spritemap(SamusSheetInputs inputs, SamusSpritemapSources spritemaps, string name)
        => new(name,
            spritemaps.TryGetAtmosphereFrame(name, out var spriteFrame)
                ? spriteFrame
                : new(name, ImmutableArray<SpriteFramePart>.Empty),
            inputs.StandardObjects);
}
