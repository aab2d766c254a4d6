namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// Kraid's lair backdrop: loaded until the room shows it.
/// </summary>
public sealed partial record KraidBackdropAppearance : AppearanceInput
{
    /// <summary>
    /// Internal so that only this assembly creates the input.
    /// </summary>
    internal KraidBackdropAppearance()
    {
    }

    /// <summary>
    /// The backdrop reads as loaded until the room has shown it.
    /// </summary>
    internal override string ValueIn(RoomAppearanceView appearance) =>
        appearance.Room.KraidBackdropShown
            ? RoomAppearanceValues.Shown
            : RoomAppearanceValues.Loaded;

    /// <summary>
    /// Identifies the input, separate from the value it reports.
    /// </summary>
    public override string Token => "kraid-backdrop";
}
