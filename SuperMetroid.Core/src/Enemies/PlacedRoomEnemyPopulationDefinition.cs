namespace SuperMetroid.Core.Enemies;

/// <param name="Id">The population's name.</param>
/// <param name="Placements">The enemies the population places.</param>
/// <param name="RamTripwireByte">
/// The population's closing byte: how many of its enemies must die before the room counts as
/// cleared (grey doors and the like read it). Populations that leave it out need none.
/// </param>
public sealed partial class PlacedRoomEnemyPopulationDefinition(string Id, RoomEnemyPlacement[] Placements, int RamTripwireByte = 0)
    : RoomEnemyPopulationDefinition(Id, Placements)
{
    /// <summary>
    /// Has no setter, so it is fixed once the definition exists.
    /// </summary>
    public int DeathQuota { get; } = Ensure.AtLeastZero(RamTripwireByte, nameof(RamTripwireByte));
}
