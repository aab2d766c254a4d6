namespace SuperMetroid.Core.Rooms.Artwork;

public sealed partial class RoomAppearance
{
    /// <summary>
    /// Starts false and is set only by ShowKraidBackdrop, so it never turns back to false.
    /// </summary>
    public bool KraidBackdropShown { get; private set; }

    /// <summary>
    /// Shows Kraid's lair backdrop.
    /// </summary>
    public void ShowKraidBackdrop() => KraidBackdropShown = true;
}
