using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

internal readonly partial record struct CeresFloorAtlasRun
(
    int FirstTile,
    int Length,
    int Step = 1
);
