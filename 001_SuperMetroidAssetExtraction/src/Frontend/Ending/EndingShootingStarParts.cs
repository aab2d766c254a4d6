using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core.Frontend.Ending;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

internal static partial class EndingShootingStarParts
{
    internal static SpritePart Appearance(EndingShootingStarLook look)
    {
        // The body looks differ only in the second cell coordinate, from 0 to 3. Any look not
        // listed throws ArgumentOutOfRangeException.
        return look switch
        {
            EndingShootingStarLook.Empty => SpritePart.Single(0x000, 0x0, 0, 0),
            EndingShootingStarLook.Body012 => SpritePart.Single(CharacterSheetGrid.Cell(0x1F, 0x0), 4, 0, 0),
            EndingShootingStarLook.Body014 => SpritePart.Single(CharacterSheetGrid.Cell(0x1F, 0x1), 4, 0, 0),
            EndingShootingStarLook.Body016 => SpritePart.Single(CharacterSheetGrid.Cell(0x1F, 0x2), 4, 0, 0),
            EndingShootingStarLook.Body018 => SpritePart.Single(CharacterSheetGrid.Cell(0x1F, 0x3), 4, 0, 0),
            _ => throw new ArgumentOutOfRangeException(nameof(look))
        };
    }
}
