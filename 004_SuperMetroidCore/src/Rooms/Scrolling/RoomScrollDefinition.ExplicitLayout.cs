namespace SuperMetroid.Core.Rooms.Scrolling;

public partial record RoomScrollDefinition
{
    /// <summary>Rows recorded directly, for layouts no single default describes.</summary>
    public sealed record ExplicitLayout(string Name, IReadOnlyList<RoomScrollState> Cells)
        : RoomScrollDefinition(Name);
}
