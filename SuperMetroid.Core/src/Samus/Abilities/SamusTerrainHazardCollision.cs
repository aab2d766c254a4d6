using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Readies the room's terrain hazards for this frame's collisions with Samus.
/// </summary>
internal static partial class SamusTerrainHazardCollision
{
    /// <summary>
    /// Heavy spikes hurt only where the area has power: an area gated by its boss, such as Wrecked
    /// Ship, leaves them harmless until that boss is defeated.
    /// </summary>
    internal static void PrepareFrame(RoomLevelData level, SamusState samus, AreaId area, bool areaBossDefeated)
    {
        Ensure.NotNull(level);
        Ensure.NotNull(samus);
        level.HeavySpikesDamage = AreaIds.HasPower(area, areaBossDefeated);
    }
}
