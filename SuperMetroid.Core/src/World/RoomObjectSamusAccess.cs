/*
 * Adapts a SamusFrameState to IRoomSamusAccess, so room code can reach Samus's room view.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial class RoomObjectSamusAccess : IRoomSamusAccess, IStateGraphNode
{
    private readonly SamusFrameState _player;

    public RoomObjectSamusAccess(SamusFrameState player)
    {
        _player = Ensure.NotNull(player, nameof(player));
    }

    /// <summary>
    /// Reads through on every access, so callers get the room view the player state holds at that
    /// moment.
    /// </summary>
    public IRoomSamus Current => _player.Samus.RoomView;
}
