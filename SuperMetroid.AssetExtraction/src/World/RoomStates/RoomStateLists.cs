using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.World.RoomStates;

/// <summary>
/// Helpers that expose the state-selection facts carried by <see cref="RoomStateDefinitions"/> in
/// the shape consumers want.
/// </summary>
public static partial class RoomStateLists
{
    /// <summary>
    /// Returns the states of a room in selection order: the room's default first, followed by its
    /// alternatives in the order of <see cref="RoomStateSelection.ChoiceFor"/>'s branches.
    /// </summary>
    /// <param name="room">The room to list states for.</param>
    /// <returns>The room's state settings.</returns>
    public static IReadOnlyList<RoomStateSettings> GetStates(RoomDefinition room)
    {
        // The default state always comes first, so index 0 is the default, and a room whose choice
        // has no branches yields a one-element list.
        var choice = RoomStateSelection.ChoiceFor(Ensure.NotNull(room, nameof(room)));
        var states = new List<RoomStateSettings> { choice.Default };
        states.AddRange(choice.Branches.Select(branch => branch.State));
        return [.. states];
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomStateLists))) return;
        __registry.Name(typeof(RoomStateLists), new StateGraphName("SuperMetroid.AssetExtraction.World.RoomStates.RoomStateLists"));
        // GetStates returns a list but is registered as a Func yielding IEnumerable, which
        // delegate return variance allows. The factory hands it out only for a null target, as the
        // method is static.
        __registry.Method<Func<RoomDefinition, IEnumerable<RoomStateSettings>>>(
            "SuperMetroid.AssetExtraction.World.RoomStates.RoomStateLists::GetStates(SuperMetroid.Core.Rooms.RoomDefinition)",
            __target => __target is null ? new Func<RoomDefinition, IEnumerable<RoomStateSettings>>(GetStates) : null);
    }
}
