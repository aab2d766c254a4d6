using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// A room's appearance together with the room's artwork frame
/// selections and encounter looks: the view every appearance input
/// reads its value from.
/// </summary>
public readonly partial record struct RoomAppearanceView(
    RoomAppearance Room,
    ArtworkFrameSelections Frames,
    IEncounterLookView Encounters)
{
    /// <summary>
    /// The input is checked with Ensure.NotNull and then computes its own value from this view.
    /// </summary>
    public string ValueOf(AppearanceInput input) =>
        Ensure.NotNull(input, nameof(input)).ValueIn(this);
}
