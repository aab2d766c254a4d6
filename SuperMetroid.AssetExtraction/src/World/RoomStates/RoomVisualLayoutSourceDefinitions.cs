using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.World.RoomStates;

/// <summary>
/// Exposes the set of room-level identifiers with visual-layout source information.
/// </summary>
public static partial class RoomVisualLayoutSourceDefinitions
{
    /// <summary>Gets the distinct room visual layout source identifiers of all room states.</summary>
    public static IEnumerable<RoomLevelId> All =>
        RoomStateDefinitions.All.Select(state => state.Level).Distinct();

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false nothing more is recorded; otherwise only the type's name is
        // registered, with no entry for All.
        if (!__registry.Begin(typeof(RoomVisualLayoutSourceDefinitions))) return;
        __registry.Name(typeof(RoomVisualLayoutSourceDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.World.RoomStates.RoomVisualLayoutSourceDefinitions"));
    }
}
