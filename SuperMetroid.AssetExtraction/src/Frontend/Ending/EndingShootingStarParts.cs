/*
 * Turns each shooting star look into the one sprite part it is drawn with, and Appearance is the
 * only entry point.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core.Frontend.Ending;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

internal static partial class EndingShootingStarParts
{
    /// <summary>
    /// LeadIn alone passes a raw cell value of zero and zero as its second argument. Every body
    /// look instead resolves its cell through CharacterSheetGrid.Cell with first coordinate 0x1F
    /// and passes 4 as its second argument.
    /// </summary>
    internal static SpritePart Appearance(EndingShootingStarLook look)
    {
        // The body looks differ only in the second cell coordinate, from 0 to 3. Any look not
        // listed throws ArgumentOutOfRangeException.
        return look switch
        {
            EndingShootingStarLook.LeadIn => SpritePart.Single(0x000, 0x0, 0, 0),
            EndingShootingStarLook.FaintSpeck => SpritePart.Single(CharacterSheetGrid.Cell(0x1F, 0x0), 4, 0, 0),
            EndingShootingStarLook.BrightSpeck => SpritePart.Single(CharacterSheetGrid.Cell(0x1F, 0x1), 4, 0, 0),
            EndingShootingStarLook.DimStar => SpritePart.Single(CharacterSheetGrid.Cell(0x1F, 0x2), 4, 0, 0),
            EndingShootingStarLook.FullStar => SpritePart.Single(CharacterSheetGrid.Cell(0x1F, 0x3), 4, 0, 0),
            _ => throw new ArgumentOutOfRangeException(nameof(look))
        };
    }
}
