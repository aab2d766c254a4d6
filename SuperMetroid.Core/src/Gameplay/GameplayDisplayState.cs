using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Samus.Drawing;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// The per-frame display state that gameplay carries: the latch currently in effect
/// (<see cref="Latched"/>, nothing latched before the first room) and the active turning-floor transform, if any.
/// </summary>
[StateGraph]
internal sealed partial class GameplayDisplayState
{
    /// <summary>
    /// Starts at NothingLatched rather than null, so a latch is in place before any room loads.
    /// </summary>
    public GameplayDisplayLatch Latched { get; internal set; } = LatchBeforeFirstRoom.NothingLatched;

    /// <summary>
    /// Null means no turning floor is active.
    /// </summary>
    public TurningFloorTransform? ActiveTurningFloor { get; set; }

    public GameplayDisplayState()
    {
    }
}
