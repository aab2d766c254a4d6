namespace SuperMetroid.Core.Enemies.Choot;

using SuperMetroid.Core.Spatial;

/// <summary>
/// One path step: Offset holds for Updates consecutive updates before the next sample starts.
/// </summary>
internal readonly partial record struct ChootFallSample(
    Offset16<RoomPixels> Offset,
    int Updates);
