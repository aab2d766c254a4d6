/*
 * Picks the state settings for a room. Select looks up the room's choice, returns the state of the
 * first branch whose condition holds for the given context, and otherwise falls back to the
 * choice's default. The table is loaded once into a static field and checked against the room
 * catalog, so a mismatch fails when the type is initialized.
 */
namespace SuperMetroid.Core.World.RoomStates;

using SuperMetroid.Core.Rooms;


public static partial class RoomStateSelection
{
    public static RoomStateSettings Select(RoomDefinition room, RoomStateSelectionContext selection)
    {
        RoomStateChoice choice = ChoiceFor(Ensure.NotNull(room));
        foreach (RoomStateBranch branch in choice.Branches)
        {
            // Branch order decides ties: an earlier branch whose condition holds wins over any
            // later one.
            if (branch.Condition.IsMet(selection)) return branch.State;
        }
        return choice.Default;
    }

    /// <summary>
    /// Indexing throws KeyNotFoundException for a room that has no entry.
    /// </summary>
    internal static RoomStateChoice ChoiceFor(RoomDefinition room) => Choices[room];

    private static Dictionary<RoomDefinition, RoomStateChoice> CheckedChoices()
    {
        Dictionary<RoomDefinition, RoomStateChoice> choices = RoomStateSelectionDefinitions.Choices;
        // The count test catches surplus entries that the key test alone would let through.
        if (choices.Count != RoomDefinitions.All.Length || !RoomDefinitions.All.All(choices.ContainsKey))
        {
            throw new InvalidOperationException("The rooms' state choices name another set of rooms than the room catalog.");
        }
        return choices;
    }

    private static readonly Dictionary<RoomDefinition, RoomStateChoice> Choices = CheckedChoices();

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RoomStateSelection));
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomStateSelection))) return;
        __registry.Name(typeof(RoomStateSelection), new("SuperMetroid.Core.World.RoomStates.RoomStateSelection"));
        __registry.Dictionary<RoomDefinition, RoomStateChoice>();
        __registry.Dictionary<RoomDefinition, RoomStateChoice>();
        __registry.Catalog(typeof(RoomStateSelection), new("SuperMetroid.Core.World.RoomStates.RoomStateSelection"), new StateGraphCatalogMember("Choices", () => Choices));
    }
}
