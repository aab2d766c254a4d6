using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// How a collectible shows.
/// <list type="bullet">
///   <item><see cref="DrawnImage"/> - a self-contained drawn image;</item>
///   <item><see cref="VisibleLook"/> - a named collectible look.</item>
/// </list>
/// </summary>
[StateGraph]
internal readonly partial record struct CollectibleImage(CollectibleImage.Shown What)
{
    [StateGraph]
    [StateGraph(
        [nameof(DrawnImage), nameof(VisibleLook)],
        [],
        "The two ways a collectible shows (see CollectibleImage).")]
    internal abstract partial record Shown
    {
        /// <summary>
        /// Only derived records in this assembly can call this, so code elsewhere cannot add a
        /// third way for a collectible to show.
        /// </summary>
        private protected Shown()
        {
        }
    }

    [StateGraph]
    internal sealed partial record DrawnImage(RoomObjectDraw Draw) : Shown;

    [StateGraph]
    internal sealed partial record VisibleLook(CollectibleLook Look) : Shown;

    /// <summary>
    /// Passes the draw through Ensure.NotNull before wrapping it, unlike Visible, which wraps its
    /// look as given.
    /// </summary>
    internal static CollectibleImage Drawn(RoomObjectDraw draw) =>
        new(new DrawnImage(Ensure.NotNull(draw)));

    internal static CollectibleImage Visible(CollectibleLook look) =>
        new(new VisibleLook(look));
}
