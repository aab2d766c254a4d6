using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend;

/// <summary>Important game state captured at one frame for tracing and diagnostics.</summary>
public sealed partial class GameplaySnapshot
{
    public required int FrameNumber { get; init; }

    public required SuperMetroidGameState GameState { get; init; }

    /// <summary>
    /// Only the frame number and game state are always set; the rest may be null.
    /// </summary>
    public string? Room { get; init; }

    public string? RoomState { get; init; }

    public string? Door { get; init; }

    public SamusSnapshot? Samus { get; init; }
}
