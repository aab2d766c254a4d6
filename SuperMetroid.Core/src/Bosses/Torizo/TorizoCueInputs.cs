#nullable enable

using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// The inputs the Torizo's animation cues read: its own live state, Samus's
/// state, the room level data, the controller input, and the frame counter.
/// </summary>
internal readonly partial record struct TorizoCueInputs : IStateGraphNode
{
    /// <summary>The Torizo.</summary>
    public required ILitTorizo Torizo { get; init; }

    /// <summary>Samus's state.</summary>
    public required SamusState Samus { get; init; }

    /// <summary>The room's level data.</summary>
    public required RoomLevelData Level { get; init; }

    /// <summary>The controller's gameplay actions.</summary>
    public required GameplayAction ControllerInput { get; init; }

    /// <summary>The frame counter.</summary>
    public required int FrameCounter { get; init; }
}
