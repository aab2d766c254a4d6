/*
 * Gathers the file-select sprites into sprite-sheet sources. The sources are the border, missile
 * cursor, helmet and copy-arrow frames. The first three groups are built from the file-select
 * source's own sprites with its object palette. The copy-arrow frames are assembled from part
 * definitions instead. The sheet's colours are taken from the file-select palette. Rotated shades
 * of the copy-arrow colours are attached to the result.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.FileSelect;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.Menus;

namespace SuperMetroid.AssetExtraction.Frontend;

internal static partial class FileSelectSheetComposer
{
    /// <summary>
    /// The copy-arrow colours begin at group 1, colour 1 of the sprite colours. That is index 16 *
    /// 1 + 1 = 17 within the slice taken at index 128.
    /// </summary>
    private const int SpriteColours = 128, CopyArrowGroup = 1, CopyArrowFirstColour = 1, GroupColours = 16;

    /// <summary>
    /// Takes the file-select presentation from maps. A null maps is checked before it is read.
    /// </summary>
    internal static SpriteSheetSources Sources(ImportAreaMapPresentation maps) =>
        Sources((Ensure.NotNull(maps, nameof(maps))).FileSelect, maps);

    internal static SpriteSheetSources Sources(
        FileSelectSourcePresentation fileSelect,
        ImportAreaMapPresentation maps)
    {
        Ensure.NotNull(fileSelect, nameof(fileSelect));
        Ensure.NotNull(maps, nameof(maps));
        // Every frame shares the area map sprite page.
        SpriteArtwork page = maps.Sprites.Page;
        FileSelectSourcePresentation source = fileSelect;
        var globalPalette = source.ObjectPalette;
        var frames = new List<SheetFrameSource>();
        foreach (FileSelectBorder border in FileSelectPresentationFormat.Borders)
        {
            var name = FileSelectParts.BorderSpriteName(border);
            frames.Add(new SheetFrameSource(
                name,
                source.borderSprites[border].ToFrame(name, 0),
                page,
                globalPalette,
                0));
        }
        foreach (MenuMissileFrame frame in MenuMissileAnimationDefinitions.Roll)
        {
            var name = MenuMissileFrames.Name(frame);
            frames.Add(new SheetFrameSource(
                name,
                source.cursorSprites[frame].ToFrame(name, 0),
                page,
                globalPalette,
                0));
        }
        foreach (FileSelectHelmetFrame frame in FileSelectHelmetAnimation.Turn)
        {
            var name = FileSelectParts.HelmetSpriteName(frame);
            frames.Add(new SheetFrameSource(
                name,
                source.helmetSprites[frame].ToFrame(name, 0),
                page,
                globalPalette,
                0));
        }
        // Copy-arrow frames are assembled from part definitions and passed a null palette, unlike
        // the other frames.
        foreach (FileCopyArrowShape shape in FileCopyArrowDefinitions.Shapes)
        {
            var name = FileCopyArrowDefinitions.FrameName(shape);
            frames.Add(new SheetFrameSource(
                name,
                new SpriteFrame(
                    name,
                    [.. FileCopyArrowPartDefinitions.Parts[shape].Select(part => SpritePartFrames.Part(part.Part, 0))]),
                page,
                null,
                0));
        }

        // These colours are used by the sheet and by CopyArrowShades, so the shade offsets count
        // from the start of this slice.
        var colours = maps.Palettes.FileSelect.Slice(SpriteColours).ToArray();
        return new SpriteSheetSources(
                frames,
                colours,
                ObjectSelectionCodec.Sizes(3),
                0,
                true)
            {
                Shades = [.. CopyArrowShades(colours)]
            };
    }

    private static List<SheetShade>
        CopyArrowShades(RgbColor[] sprites)
    {
        // first is 17, so the span covers slice indices 17 to 23. A slice shorter than 24 colours
        // makes AsSpan throw.
        var first = GroupColours * CopyArrowGroup + CopyArrowFirstColour;
        ReadOnlySpan<RgbColor> palette = sprites.AsSpan(first, 7);
        var shades = new List<SheetShade>(7);
        foreach (FileCopyArrowRotationStep step in FileCopyArrowRotationStep.All)
        {
            var colours = new RgbColor[palette.Length];
            for (var index = 0;
                 index < colours.Length;
                 index++)
            {
                // Rotates the seven colours left by the step. For example, step 2 gives palette[2]
                // to palette[6], then palette[0] and palette[1], and step 0 gives an unchanged
                // copy.
                colours[index] = palette[(index + step.Step) % palette.Length];
            }

            // Each shade is a run of the rotated colours written from index first.
            shades.Add(SheetShade.Run(FileCopyArrowShades.Rotation(step), first, colours));
        }

        return shades;
    }
}
