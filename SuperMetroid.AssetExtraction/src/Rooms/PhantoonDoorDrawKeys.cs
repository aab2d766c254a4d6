/*
 * Maps Phantoon's two door draws, the fight door and the restored door, to their string keys as
 * installed keys.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Phantoon;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The keys of the door's draws.</summary>
internal static partial class PhantoonDoorDrawKeys
{
    internal static InstalledKeys<PhantoonDoorDraw> Installed { get; } = new(new Dictionary<PhantoonDoorDraw, string>
    {
        [PhantoonDoorDraw.FightDoor] = "fight-door",
        [PhantoonDoorDraw.RestoredDoor] = "restored-door",
    });
}
