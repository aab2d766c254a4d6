using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Only Main sets FallWaitUpdates and KeepsUpdatingOffScreen; the other pieces use the defaults.
/// </summary>
internal readonly partial record struct MotherBrainFallingTubeDefinition(
    Extent16<RoomPixels> Radius,
    int Floor,
    int? FallWaitUpdates = null,
    bool KeepsUpdatingOffScreen = false);
