using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

internal readonly partial record struct FileSelectMapWindowMotion(
    int MovingUpdates,
    SignedSixteenSixteen Left,
    SignedSixteenSixteen Right,
    SignedSixteenSixteen Top,
    SignedSixteenSixteen Bottom);
