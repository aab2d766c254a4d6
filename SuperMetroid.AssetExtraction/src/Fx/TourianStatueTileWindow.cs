using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

[StateGraph]
internal readonly partial record struct TourianStatueTileWindow(BlockAnimation Object, int First, int Tiles, int Released);
