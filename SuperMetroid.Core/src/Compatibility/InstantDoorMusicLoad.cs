namespace SuperMetroid.Core.Compatibility;

using System.Diagnostics.CodeAnalysis;

/// <summary>
/// A game that loads a door's new room's data and music within the transition: no frames are
/// counted while a door's music loads.
/// </summary>
public sealed partial class InstantDoorMusicLoad : IDoorMusicLoadFrames
{
    private InstantDoorMusicLoad()
    {
    }

    /// <summary>
    /// The private constructor makes this shared instance the only one.
    /// </summary>
    public static InstantDoorMusicLoad Instance { get; } = new();

    /// <inheritdoc />
    public int FramesCountedDuringMusicLoad()
    {
        return 0;
    }
}
