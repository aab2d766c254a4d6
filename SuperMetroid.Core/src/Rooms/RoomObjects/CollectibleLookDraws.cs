using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// The drawing one seam gives each state of one collectible. A collectible's
/// drawing is not one <see cref="CollectibleDraw"/>; it is one per look, and the
/// look both the room picture and the shown graphic follow. Naming a drawing next
/// to its look makes either total at the type — a look naming two drawings, or
/// none, is not a value of <see cref="CollectibleLookDraws"/>.
/// </summary>
internal readonly partial record struct CollectibleLookDraws(
    CollectibleDraw Primary,
    CollectibleDraw Alternate
)
{
    /// <summary>
    /// Only the two defined looks name a drawing; any other value cast into CollectibleLook throws
    /// rather than falling back to either drawing.
    /// </summary>
    internal CollectibleDraw Of(CollectibleLook look) =>
        look switch
        {
            CollectibleLook.Primary => Primary,
            CollectibleLook.Alternate => Alternate,
            _ => throw new InvalidOperationException($"Undefined {nameof(CollectibleLook)} {look}."),
        };
}
