using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;

namespace SuperMetroid.AssetExtraction.Fx;

[StateGraphNode]
internal sealed partial record RoomPaletteFxRun(string Owner, PaletteFxColorFrames Frames);
