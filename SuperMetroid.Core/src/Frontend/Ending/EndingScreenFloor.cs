/*
 * Builds the affine floor for an ending floor shot by looking up its sheet definition and handing
 * it, labelled "floor", to FloorShots.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Frontend.Ending;

internal static partial class EndingScreenFloor
{
    internal static AffineFloor Of(InstalledSpriteSheets sheets, EndingFloorShot shot) =>
        FloorShots.Of(sheets, EndingFloorDefinitions.Sheets[shot], "floor");
}
