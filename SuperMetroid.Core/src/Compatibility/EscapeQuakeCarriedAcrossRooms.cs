namespace SuperMetroid.Core.Compatibility;

/// <summary>The escape quake's countdown, carried across rooms as a frame count.</summary>
/// <param name="carryover">The carryover that holds the frame count.</param>
public sealed partial class EscapeQuakeCarriedAcrossRooms (RoomMainCarryover carryover)
{
    private readonly RoomMainCarryover _carryover = Ensure.NotNull(carryover, nameof(carryover));

    /// <summary>The countdown; writing it leaves its frame count for the next room's copy-in.</summary>
    public WrappingCountdown Countdown
    {
        // Each read starts a fresh countdown from the carried count. Changes to the returned value
        // are lost unless it is assigned back.
        get => WrappingCountdown.Start(_carryover.Value);
        // Only the remaining frame count crosses rooms.
        set => _carryover.Leave(value.RemainingFrames);
    }

    /// <summary>Ends the escape quake by leaving zero.</summary>
    public void Clear() => _carryover.Leave(0);
}
