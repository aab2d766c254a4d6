using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// An initialization for an Escape Etecoon.
/// </summary>
/// <param name="Position">The initial position.</param>
/// <param name="Action">The Escape Etecoon action.</param>
/// <param name="Animation">The initial animation segment.</param>
/// <param name="Direction">The initial direction.</param>
/// <param name="Speed">The initial speed.</param>
internal readonly partial record struct EscapeEtecoonInitialization(
    Position16<RoomPixels> Position,
    EscapeEtecoonAction Action,
    EscapeEtecoonSegment Animation,
    HorizontalDirection Direction,
    SignedEightEight Speed);
