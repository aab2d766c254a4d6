namespace SuperMetroid.Core.Compatibility;

using System.Diagnostics.CodeAnalysis;

/// <summary>
/// A room whose enemies are all initialised within the room's loading, so every enemy place
/// reads as initialised at once.
/// </summary>
public sealed partial class InstantRoomLoad : IRoomLoadProgress
{
    private InstantRoomLoad()
    {
    }

    public static InstantRoomLoad Instance { get; } = new();

    /// <inheritdoc />
    public bool HasInitializedEnemyPlace(int place)
    {
        // The place is never checked, so any value, even negative, reads as initialised.
        return true;
    }
}
