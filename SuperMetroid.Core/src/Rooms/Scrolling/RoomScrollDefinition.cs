namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// A room's scroll behaviour, identified by its name.
/// </summary>
public abstract partial record RoomScrollDefinition : IStateGraphNode
{
    /// <summary>
    /// Private, so only the nested layouts can derive; a null name is refused.
    /// </summary>
    private RoomScrollDefinition(string name)
    {
        Name = Ensure.NotNull(name);
    }

    public string Name { get; }

    /// <summary>One behaviour for the whole room.</summary>
    public static RoomScrollDefinition Implicit(string name, RoomScrollState bottomRow) =>
        new ImplicitLayout(name, bottomRow);
}
