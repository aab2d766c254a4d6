/*
 * Looks up the scroll cells past a room's screens by layout name, from a dictionary fixed at
 * construction, and leaves the lookup itself to Ensure.Listed.
 */
using SuperMetroid.Core;
using System.Collections.Generic;
namespace SuperMetroid.Core.Compatibility;
public sealed partial class ScrollCellsPastRoomScreens<TCell>
    : IStateGraphNode
{
    private readonly IReadOnlyDictionary<string, IReadOnlyList<TCell>> _byLayout;
    public ScrollCellsPastRoomScreens(IReadOnlyDictionary<string, IReadOnlyList<TCell>> byLayout)
    {
        _byLayout = Ensure.NotNull(byLayout, nameof(byLayout));
    }
    public IReadOnlyList<TCell> After(string layout)
    {
        return Ensure.Listed(_byLayout, layout, nameof(layout));
    }
}
