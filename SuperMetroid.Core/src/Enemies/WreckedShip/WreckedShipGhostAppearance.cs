/*
 * Looks up the ghost's spawn offset for Samus's current motion in a per-motion table.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WreckedShip;

public static partial class WreckedShipGhostAppearance
{
    public static Offset16<RoomPixels> SpawnOffset(SamusMotion motion)
    {
        return Ensure.Listed(WreckedShipGhostAppearanceDefinitions.SpawnOffsets, motion);
    }
}
