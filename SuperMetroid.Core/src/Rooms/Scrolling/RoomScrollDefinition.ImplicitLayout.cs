namespace SuperMetroid.Core.Rooms.Scrolling;

public partial record RoomScrollDefinition
{
    /// <summary>
    /// Every row inherits the same behaviour from its bottom edge.
    /// </summary>
    public sealed partial record ImplicitLayout(string Name, RoomScrollState BottomRow)
        : RoomScrollDefinition(Name);
}
