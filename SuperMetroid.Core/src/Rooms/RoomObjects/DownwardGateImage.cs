namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>An ordinary <see cref="RoomObjects.RoomObjectDraw" /> and its vanilla frame timing.</summary>
/// <param name="Draw">The drawn images/positions, including any gate lowering that is already complete.</param>
/// <param name="Updates">Pre-increment update pauses before advancing from this frame.</param>
/// <param name="Starts">The movement phase started while displaying this frame.</param>
internal readonly partial record struct DownwardGateImage(
    RoomObjectDraw Draw, int Updates, DownwardGateMovement Starts = DownwardGateMovement.None);
