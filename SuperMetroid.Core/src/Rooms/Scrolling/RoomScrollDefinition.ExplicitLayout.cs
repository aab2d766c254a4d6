namespace SuperMetroid.Core.Rooms.Scrolling;

public partial record RoomScrollDefinition
{
    /// <summary>Rows recorded directly, for layouts no single default describes.</summary>
    public sealed partial record ExplicitLayout(string Name, IReadOnlyList<RoomScrollState> Cells)
        : RoomScrollDefinition(Name);
}
