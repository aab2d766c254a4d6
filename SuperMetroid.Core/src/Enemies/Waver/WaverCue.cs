using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Waver;

internal readonly partial record struct WaverCue(WaverCueKind Kind);
