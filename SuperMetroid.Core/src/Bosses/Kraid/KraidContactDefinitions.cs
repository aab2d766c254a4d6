using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>What touching Kraid does to Samus.</summary>
internal static partial class KraidContactDefinitions
{
    /// <summary>
    /// The whole pixels Samus is pushed each update she touches him: back to the left, away from
    /// Kraid, who stands on the room's right.
    /// </summary>
    internal static Offset16<RoomPixels> PushBack { get; } = new(-4, 0);
}
