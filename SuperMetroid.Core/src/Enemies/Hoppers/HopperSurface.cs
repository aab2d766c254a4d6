using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Hoppers;

/// <summary>Which surface a hopper travels along.</summary>
[StateGraph(ThawOrder = Order.Symbols)]
internal enum HopperSurface { Floor, Ceiling }

/// <summary>How each behaves on its surface (this is what differs between the two species).</summary>
[StateGraphCatalog(ThawOrder = Order.References)]
internal static partial class HopperSurfaces
{
    /// <summary>The direction away from each surface, toward the open air above or below it.</summary>
    private static IdentityTable<HopperSurface, VerticalDirection> AwayFromBySurface
    {
        // Built on first read and then cached in the property's backing field. Every HopperSurface
        // value needs an entry here, because AwayFrom looks each one up.
        get => field ??= new(new Dictionary<HopperSurface, VerticalDirection>
        {
            [HopperSurface.Floor] = VerticalDirection.Up,
            [HopperSurface.Ceiling] = VerticalDirection.Down,
        });
    }

    /// <summary>The direction away from a surface: what the creature would need to sever its contact.</summary>
    internal static VerticalDirection AwayFrom(HopperSurface surface) => AwayFromBySurface[surface];
}
