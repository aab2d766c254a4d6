/*
 * Holds a fixed table that maps each listed floor actor picture to its rows of atlas tiles. Each
 * row is a CeresFloorRunDefinition with two leading integers and a list of CeresFloorAtlasRun
 * entries, and each entry names a first tile, a length and a step that defaults to 1. The elevator
 * pictures have one row at (14, 12), and the three baby pictures have two rows at (4, 10) and (4,
 * 11). Both wing pictures have six rows with the same leading pairs in the same order, from (11,
 * 0) to (0, 5). For example, ElevatorDark's row is tile 141, then a length-2 run at 142 with step
 * 0, then 121.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

internal static partial class CeresFloorDrawingDefinitions
{
    /// <summary>
    /// Used as the first tile of the padding runs in wing rows. It appears only in WingsRaised and
    /// WingsLowered, and every run that uses it passes Step 0 explicitly instead of the default 1.
    /// At 255 it lies above every other first tile in the table, the highest of which is 170. The
    /// first two WingsLowered rows, (11, 0) and (0, 1), consist of nothing but this tile, with
    /// lengths 4 and 14. In WingsRaised it fills the leading and trailing runs of rows (1, 4) and
    /// (0, 5) and the two-tile gap in row (0, 1).
    /// </summary>
    internal const int TransparentWingTile = 255;

    /// <summary>
    /// Indexing with a picture not listed here throws KeyNotFoundException. Each WingsLowered row's run
    /// lengths add up to the same total as the WingsRaised row with the same first two arguments. For
    /// example, (1, 4) gives 2+3+5+5 in WingsRaised and 5+3+5+1+1 in WingsLowered, both 15. In listed order, the
    /// wing row totals are 4, 14, 14, 12, 15 and 16. ElevatorLight and ElevatorDark both total
    /// 4, and every baby capsule row totals 2. Keep these totals matched when editing a row.
    /// </summary>
    internal static readonly IReadOnlyDictionary<CeresFloorActorPicture, IReadOnlyList<CeresFloorRunDefinition>>
        Frames = new Dictionary<CeresFloorActorPicture, IReadOnlyList<CeresFloorRunDefinition>>
            {[CeresFloorActorPicture.ElevatorLight] =
                [
                    new CeresFloorRunDefinition(14, 12,
                        [new CeresFloorAtlasRun(104, 1), new CeresFloorAtlasRun(105, 2, 0), new CeresFloorAtlasRun(120, 1)])
                ],
                [CeresFloorActorPicture.ElevatorDark] =
                [
                    new CeresFloorRunDefinition(14, 12,
                        [new CeresFloorAtlasRun(141, 1), new CeresFloorAtlasRun(142, 2, 0), new CeresFloorAtlasRun(121, 1)])
                ],
                [CeresFloorActorPicture.BabyVertical] =
                [
                    new CeresFloorRunDefinition(4, 10, [new CeresFloorAtlasRun(89, 2)]),
                    new CeresFloorRunDefinition(4, 11, [new CeresFloorAtlasRun(105, 2)])
                ],
                [CeresFloorActorPicture.BabyRound] =
                [
                    new CeresFloorRunDefinition(4, 10, [new CeresFloorAtlasRun(138, 2)]),
                    new CeresFloorRunDefinition(4, 11, [new CeresFloorAtlasRun(140, 2)])
                ],
                [CeresFloorActorPicture.BabyHorizontal] =
                [
                    new CeresFloorRunDefinition(4, 10, [new CeresFloorAtlasRun(142, 2)]),
                    new CeresFloorRunDefinition(4, 11, [new CeresFloorAtlasRun(157, 2)])
                ],
                [CeresFloorActorPicture.WingsRaised] =
                [
                    new CeresFloorRunDefinition(11, 0, [new CeresFloorAtlasRun(0, 4)]),
                    new CeresFloorRunDefinition(0, 1,
                        [new CeresFloorAtlasRun(4, 6), new CeresFloorAtlasRun(TransparentWingTile, 2, 0), new CeresFloorAtlasRun(10, 6)]),
                    new CeresFloorRunDefinition(0, 2, [new CeresFloorAtlasRun(16, 13), new CeresFloorAtlasRun(168, 1)]),
                    new CeresFloorRunDefinition(1, 3, [new CeresFloorAtlasRun(33, 12)]),
                    new CeresFloorRunDefinition(1, 4,
                    [
                        new CeresFloorAtlasRun(TransparentWingTile, 2, 0), new CeresFloorAtlasRun(29, 3),
                        new CeresFloorAtlasRun(48, 5), new CeresFloorAtlasRun(TransparentWingTile, 5, 0)
                    ]),
                    new CeresFloorRunDefinition(0, 5,
                    [
                        new CeresFloorAtlasRun(TransparentWingTile, 4, 0), new CeresFloorAtlasRun(46, 2),
                        new CeresFloorAtlasRun(64, 5), new CeresFloorAtlasRun(TransparentWingTile, 5, 0)
                    ])
                ],
                [CeresFloorActorPicture.WingsLowered] =
                [
                    new CeresFloorRunDefinition(11, 0, [new CeresFloorAtlasRun(TransparentWingTile, 4, 0)]),
                    new CeresFloorRunDefinition(0, 1, [new CeresFloorAtlasRun(TransparentWingTile, 14, 0)]),
                    new CeresFloorRunDefinition(0, 2,
                    [
                        new CeresFloorAtlasRun(TransparentWingTile, 6, 0), new CeresFloorAtlasRun(32, 1),
                        new CeresFloorAtlasRun(23, 1), new CeresFloorAtlasRun(170, 1),
                        new CeresFloorAtlasRun(TransparentWingTile, 5, 0)
                    ]),
                    new CeresFloorRunDefinition(1, 3,
                    [
                        new CeresFloorAtlasRun(TransparentWingTile, 5, 0), new CeresFloorAtlasRun(38, 3),
                        new CeresFloorAtlasRun(TransparentWingTile, 4, 0)
                    ]),
                    new CeresFloorRunDefinition(1, 4,
                    [
                        new CeresFloorAtlasRun(145, 5), new CeresFloorAtlasRun(48, 3), new CeresFloorAtlasRun(150, 5),
                        new CeresFloorAtlasRun(152, 1), new CeresFloorAtlasRun(156, 1)
                    ]),
                    new CeresFloorRunDefinition(0, 5,
                    [
                        new CeresFloorAtlasRun(144, 1), new CeresFloorAtlasRun(159, 5), new CeresFloorAtlasRun(64, 3),
                        new CeresFloorAtlasRun(164, 4), new CeresFloorAtlasRun(125, 1), new CeresFloorAtlasRun(131, 1),
                        new CeresFloorAtlasRun(45, 1)
                    ])
                ]};
}
