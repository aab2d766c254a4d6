/*
 * Gives each of the 18 SpecialAirReaction values a text key spelled exactly like the enum member,
 * and separately fixes the order of those values. Both tables are built by static initializers,
 * and the last field passes the type to StateGraphCatalogInitializations.Mark once they exist.
 */
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Rooms.LevelData;

internal static partial class SpecialAirReactionKeys
{
    /// <summary>
    /// Index initializers assign through the dictionary setter, so a repeated key would silently
    /// replace the earlier string instead of throwing. Every key here is distinct.
    /// </summary>
    internal static InstalledKeys<SpecialAirReaction> Installed { get; } = new(new Dictionary<SpecialAirReaction, string>
    {
        [SpecialAirReaction.PassesThrough] = "PassesThrough",
        [SpecialAirReaction.RightwardConveyorOnFoot] = "RightwardConveyorOnFoot",
        [SpecialAirReaction.LeftwardConveyorOnFoot] = "LeftwardConveyorOnFoot",
        [SpecialAirReaction.RightwardConveyor] = "RightwardConveyor",
        [SpecialAirReaction.LeftwardConveyor] = "LeftwardConveyor",
        [SpecialAirReaction.ScrollTrigger] = "ScrollTrigger",
        [SpecialAirReaction.FloorPlant] = "FloorPlant",
        [SpecialAirReaction.CeilingPlant] = "CeilingPlant",
        [SpecialAirReaction.QuicksandSurface] = "QuicksandSurface",
        [SpecialAirReaction.SubmergingQuicksand] = "SubmergingQuicksand",
        [SpecialAirReaction.SlowSandfall] = "SlowSandfall",
        [SpecialAirReaction.FastSandfall] = "FastSandfall",
        [SpecialAirReaction.SlowRespawningSpeedBlock] = "SlowRespawningSpeedBlock",
        [SpecialAirReaction.SlowPermanentSpeedBlock] = "SlowPermanentSpeedBlock",
        [SpecialAirReaction.DachoraRespawningSpeedBlock] = "DachoraRespawningSpeedBlock",
        [SpecialAirReaction.PermanentSpeedBlock] = "PermanentSpeedBlock",
        [SpecialAirReaction.WreckedShipChozoHand] = "WreckedShipChozoHand",
        [SpecialAirReaction.LowerNorfairChozoHand] = "LowerNorfairChozoHand",
    });

    /// <summary>
    /// Holds the same 18 members as Installed, in the same order. Dictionary enumeration order is
    /// not guaranteed, so a stable sequence has to come from this list. Keep the two in step when a
    /// member is added.
    /// </summary>
    internal static IReadOnlyList<SpecialAirReaction> ListedOrder { get; } =
    [
        SpecialAirReaction.PassesThrough,
        SpecialAirReaction.RightwardConveyorOnFoot,
        SpecialAirReaction.LeftwardConveyorOnFoot,
        SpecialAirReaction.RightwardConveyor,
        SpecialAirReaction.LeftwardConveyor,
        SpecialAirReaction.ScrollTrigger,
        SpecialAirReaction.FloorPlant,
        SpecialAirReaction.CeilingPlant,
        SpecialAirReaction.QuicksandSurface,
        SpecialAirReaction.SubmergingQuicksand,
        SpecialAirReaction.SlowSandfall,
        SpecialAirReaction.FastSandfall,
        SpecialAirReaction.SlowRespawningSpeedBlock,
        SpecialAirReaction.SlowPermanentSpeedBlock,
        SpecialAirReaction.DachoraRespawningSpeedBlock,
        SpecialAirReaction.PermanentSpeedBlock,
        SpecialAirReaction.WreckedShipChozoHand,
        SpecialAirReaction.LowerNorfairChozoHand,
    ];

    /// <summary>
    /// Static field initializers run in textual order, so Mark receives this type only after
    /// Installed and ListedOrder are assigned.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SpecialAirReactionKeys));
}
