namespace SuperMetroid.AssetExtraction.Fx;

using System.Collections.Generic;
using SuperMetroid.Core;

/// <summary>Canonical simulated-state record for one room's staged palette program.</summary>
internal sealed partial record RoomPaletteFxProgram(string Key, IReadOnlyList<RoomPaletteFxRun> Runs) : IStateGraphNode;
