namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Confirmation request emitted by one touched save station.</summary>
/// <param name="Save">Confirmed station activation.</param>
internal sealed partial record SaveConfirmationRequested(SaveStationActivation Save) : StationActivationEvent
{
    /// <inheritdoc />
    public override GameplayMessageId Message => GameplayMessageId.SaveConfirmation;

    /// <inheritdoc />
    internal override void Open(IStationActivationMessages messages)
        => Ensure.NotNull(messages, nameof(messages)).RequestSaveConfirmation(Save);
}
