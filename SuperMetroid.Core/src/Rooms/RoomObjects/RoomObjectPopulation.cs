/*
 * Holds a named, fixed array of room object placements, built either from placement objects or
 * from placement definitions whose block, setup and site are copied into new placements.
 */
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// 房间对象群域：RoomObject 级的placement + 拆分块的单字段外观。
/// </summary>
public sealed partial class RoomObjectPopulation : IStateGraphNode
{
    private readonly RoomObjectPlacement[] placements;

    public string Name { get; }

    /// <summary>
    /// Callers can read the array but cannot replace its elements through this view.
    /// </summary>
    public ReadOnlyMemory<RoomObjectPlacement> Placements => placements;

    internal RoomObjectPopulation(string name, IEnumerable<RoomObjectPlacement> placements)
    {
        Ensure.NotNull(placements);
        Name = Ensure.NotNull(name);
        // Rejects null elements and copies the sequence into an array.
        this.placements = placements.Select(placement => Ensure.NotNull(placement)).ToArray();
    }

    /// <summary>
    /// 从已解析好的外观蓝图构造 RoomObject 级对象群域。
    /// </summary>
    /// <param name="name">群域名称。</param>
    /// <param name="placements">已解析好的外观蓝图。</param>
    /// <returns>RoomObject 级对象群域。</returns>
    internal static RoomObjectPopulation FromPlacements(
        string name,
        RoomObjectPlacementDefinition[] placements)
    {
        // Site is set after construction, so it is not a constructor argument.
        return new RoomObjectPopulation(
            name,
            Ensure.NotNull(placements)
                .Select(placement => new RoomObjectPlacement(placement.Block, placement.Setup)
                {
                    Site = placement.Site,
                }));
    }
}
