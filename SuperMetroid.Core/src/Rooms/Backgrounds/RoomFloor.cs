namespace SuperMetroid.Core.Rooms.Backgrounds;

using SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// The floor behind one room: the frames its floor actors show, composited over the
/// artwork's floor image in drawing order.
/// </summary>
public sealed partial class RoomFloor : IStateGraphNode
{
    /// <summary>
    /// Each actor's shown frame; an actor without an entry draws nothing.
    /// </summary>
    internal readonly Dictionary<CeresFloorActor, CeresFloorActorPicture> shown;

    /// <summary>The composite handed to the plane; <c>null</c> until built or after a shown frame changes.</summary>
    private AffineFloor? published;

    /// <summary>Creates the floor of one room, showing the sheet's resting frames.</summary>
    /// <param name="sheet">The artwork's layouts composited as the room's floor.</param>
    /// <exception cref="ArgumentNullException">Raised when <paramref name="sheet" /> is null.</exception>
    public RoomFloor(RoomFloorSheet sheet)
    {
        // Copying the resting frames keeps later Show calls from altering the sheet's own set.
        Sheet = Ensure.NotNull(sheet, nameof(sheet));
        shown = new Dictionary<CeresFloorActor, CeresFloorActorPicture>(sheet.Resting);
    }

    /// <summary>The artwork's layouts, composited as the room's floor.</summary>
    internal RoomFloorSheet Sheet { get; }

    /// <summary>
    /// Shows a frame of the room's floor, replacing the frame its actor held.
    /// </summary>
    /// <param name="frame">The frame to show.</param>
    public void Show(CeresFloorActorPicture frame)
    {
        var actor = CeresFloorActors.Of(frame);
        // Showing the frame an actor already holds returns early, so the cached composite stays
        // valid.
        if (shown.TryGetValue(actor, out var held) && held == frame)
        {
            return;
        }

        // Each actor holds at most one frame, so a new frame replaces its previous one.
        shown[actor] = frame;
        // Clearing the cache makes the next Publish rebuild with the changed frame.
        published = null;
    }

    /// <summary>
    /// The floor as the room's backdrop composites it; cached until reconfigured.
    /// </summary>
    /// <returns>The shown frames' composite, in drawing order.</returns>
    public AffineFloor Publish() =>
        published ??= new AffineFloor(
            Sheet.Floor.Image,
            [..CeresFloorActors.DrawingOrder
                .Where(shown.ContainsKey)
                .Select(actor => Sheet.Picture(shown[actor]))]);
}
