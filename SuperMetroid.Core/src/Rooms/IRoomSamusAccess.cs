namespace SuperMetroid.Core.Rooms;

/// <summary>Reaches the Samus a room works with this frame.</summary>
public interface IRoomSamusAccess
{
    IRoomSamus Current { get; }
}
