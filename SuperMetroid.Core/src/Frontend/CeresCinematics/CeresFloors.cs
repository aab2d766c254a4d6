/*
 * Turns a floor shot into its frame name, then loads that frame from the Ceres floor sheet as an
 * affine floor.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

public static partial class CeresFloors
{
    public static string FrameName(CeresFloorShot shot) => CeresFloorShotKeys.Installed.Of(shot);

    /// <summary>
    /// Alias shots load the same frame as their target.
    /// </summary>
    internal static AffineFloor Of(InstalledSpriteSheets sheets, CeresFloorShot shot) =>
        FloorShots.Of(sheets, SpriteSheetId.CeresFloor, FrameName(shot));
}
