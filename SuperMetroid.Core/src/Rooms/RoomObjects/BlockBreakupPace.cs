namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Per-step updates between an arrangement's progressive breakup images.</summary>
/// <param name="Rock">Updates held on the still-solid first image of a progressive breakup.</param>
/// <param name="Pieces">Updates held after the rock shatters into pieces.</param>
/// <param name="Dust">Updates held after the pieces fall away as dust.</param>
internal readonly partial record struct BlockBreakupPace(int Rock, int Pieces, int Dust)
{
    /// <summary>Vanilla spacing for every ordinary progressive breakup.</summary>
    internal static BlockBreakupPace Steady { get; } = new(Rock: 4, Pieces: 4, Dust: 4);
}
