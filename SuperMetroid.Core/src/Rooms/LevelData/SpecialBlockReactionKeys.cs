/*
 * Gives each of the 27 SpecialBlockReaction values a text key and separately records their order.
 * The pattern matches the other key classes: a dictionary from enum value to name string, a list
 * with the same values in a fixed sequence, and a final static field whose initializer registers
 * the type through StateGraphCatalogInitializations.Mark. Nothing runs until the type's static
 * fields are first initialized. From then on, both tables are fixed for the life of the process.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Rooms.LevelData;

internal static partial class SpecialBlockReactionKeys
{
    /// <summary>
    /// Each string matches its member's identifier letter for letter, including digits such as 1x2
    /// and prefixes such as Brinstar. Because index-initializer syntax uses the setter, listing the
    /// same key twice would keep only the last string rather than raise an error. Entries are
    /// grouped by kind: respawning and permanent crumble sizes, then speed blocks, station sides,
    /// and the solid and hand blocks.
    /// </summary>
    internal static InstalledKeys<SpecialBlockReaction> Installed { get; } = new(new Dictionary<SpecialBlockReaction, string>
    {
        [SpecialBlockReaction.RespawningCrumble1x1] = "RespawningCrumble1x1",
        [SpecialBlockReaction.RespawningCrumble2x1] = "RespawningCrumble2x1",
        [SpecialBlockReaction.RespawningCrumble1x2] = "RespawningCrumble1x2",
        [SpecialBlockReaction.RespawningCrumble2x2] = "RespawningCrumble2x2",
        [SpecialBlockReaction.PermanentCrumble1x1] = "PermanentCrumble1x1",
        [SpecialBlockReaction.PermanentCrumble2x1] = "PermanentCrumble2x1",
        [SpecialBlockReaction.PermanentCrumble1x2] = "PermanentCrumble1x2",
        [SpecialBlockReaction.PermanentCrumble2x2] = "PermanentCrumble2x2",
        [SpecialBlockReaction.XrayRevealedSolid] = "XrayRevealedSolid",
        [SpecialBlockReaction.RespawningSpeedBlock] = "RespawningSpeedBlock",
        [SpecialBlockReaction.PermanentSpeedBlock] = "PermanentSpeedBlock",
        [SpecialBlockReaction.BombRevealsSpeedBlock] = "BombRevealsSpeedBlock",
        [SpecialBlockReaction.CollectibleTrigger] = "CollectibleTrigger",
        [SpecialBlockReaction.MapStationRight] = "MapStationRight",
        [SpecialBlockReaction.MapStationLeft] = "MapStationLeft",
        [SpecialBlockReaction.EnergyStationRight] = "EnergyStationRight",
        [SpecialBlockReaction.EnergyStationLeft] = "EnergyStationLeft",
        [SpecialBlockReaction.MissileStationRight] = "MissileStationRight",
        [SpecialBlockReaction.MissileStationLeft] = "MissileStationLeft",
        [SpecialBlockReaction.SaveStationFloor] = "SaveStationFloor",
        [SpecialBlockReaction.Solid] = "Solid",
        [SpecialBlockReaction.WreckedShipChozoHand] = "WreckedShipChozoHand",
        [SpecialBlockReaction.LowerNorfairChozoHand] = "LowerNorfairChozoHand",
        [SpecialBlockReaction.SlowRespawningSpeedBlock] = "SlowRespawningSpeedBlock",
        [SpecialBlockReaction.SlowPermanentSpeedBlock] = "SlowPermanentSpeedBlock",
        [SpecialBlockReaction.BrinstarRespawningSpeedBlock] = "BrinstarRespawningSpeedBlock",
        [SpecialBlockReaction.BrinstarPermanentSpeedBlock] = "BrinstarPermanentSpeedBlock",
    });

    /// <summary>
    /// Repeats every key of Installed in the same order, 27 members in all. A Dictionary does not
    /// promise to enumerate in insertion order, so a fixed sequence has to be read from here. A
    /// member added to only one of the two tables leaves them out of step.
    /// </summary>
    internal static IReadOnlyList<SpecialBlockReaction> ListedOrder { get; } =
    [
        SpecialBlockReaction.RespawningCrumble1x1,
        SpecialBlockReaction.RespawningCrumble2x1,
        SpecialBlockReaction.RespawningCrumble1x2,
        SpecialBlockReaction.RespawningCrumble2x2,
        SpecialBlockReaction.PermanentCrumble1x1,
        SpecialBlockReaction.PermanentCrumble2x1,
        SpecialBlockReaction.PermanentCrumble1x2,
        SpecialBlockReaction.PermanentCrumble2x2,
        SpecialBlockReaction.XrayRevealedSolid,
        SpecialBlockReaction.RespawningSpeedBlock,
        SpecialBlockReaction.PermanentSpeedBlock,
        SpecialBlockReaction.BombRevealsSpeedBlock,
        SpecialBlockReaction.CollectibleTrigger,
        SpecialBlockReaction.MapStationRight,
        SpecialBlockReaction.MapStationLeft,
        SpecialBlockReaction.EnergyStationRight,
        SpecialBlockReaction.EnergyStationLeft,
        SpecialBlockReaction.MissileStationRight,
        SpecialBlockReaction.MissileStationLeft,
        SpecialBlockReaction.SaveStationFloor,
        SpecialBlockReaction.Solid,
        SpecialBlockReaction.WreckedShipChozoHand,
        SpecialBlockReaction.LowerNorfairChozoHand,
        SpecialBlockReaction.SlowRespawningSpeedBlock,
        SpecialBlockReaction.SlowPermanentSpeedBlock,
        SpecialBlockReaction.BrinstarRespawningSpeedBlock,
        SpecialBlockReaction.BrinstarPermanentSpeedBlock,
    ];

    /// <summary>
    /// Static initializers run top to bottom, so this call runs after both tables above are
    /// assigned. The stored bool only serves to force the call during type initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SpecialBlockReactionKeys));
}
