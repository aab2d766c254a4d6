using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;

namespace SuperMetroid.AssetExtraction.Fx;

[StateGraph]
internal sealed partial record RoomPaletteFxRun(string Owner, PaletteFxColorFrames Frames);
