/*
 * Holds fixed data for the Chozo statue rooms: a footstep depth, a lowered acid height, block
 * positions in RoomBlocks units, block behaviours and screen positions in RoomScreens units. Every
 * member is a const or static readonly field, so the class keeps no changing state and only
 * supplies values to other code.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

[StateGraph("SuperMetroid.Core.Enemies.Chozo.ChozoStatueRoomDefinitions")]
static partial class ChozoStatueRoomDefinitions
{
    public const int FootstepDepth = 28;
    public const int LoweredAcidY = 722;
    public static readonly Position16<RoomBlocks> FirstSlopeBlock = new(36, 29);
    /// <summary>
    /// Both slope behaviours use BlockMirroring.None and differ only in shape: UnitRise here, Solid
    /// in the second.
    /// </summary>
    public static readonly RoomBlockBehavior FirstSlopeBehavior = RoomBlockBehavior
        .Sloping(new SlopeGeometry(SlopeShapeDefinitions.UnitRise, BlockMirroring.None));
    public static readonly RoomBlockBehavior SecondSlopeBehavior = RoomBlockBehavior
        .Sloping(new SlopeGeometry(SlopeShapeDefinitions.Solid, BlockMirroring.None));

    /// <summary>
    /// The two hand behaviours are built the same way and differ only in the SpecialBlockReaction
    /// they carry.
    /// </summary>
    public static readonly RoomBlockBehavior WreckedShipHandBehavior =
        RoomBlockBehavior.Reacting(SpecialBlockReaction.WreckedShipChozoHand);

    public static readonly RoomBlockBehavior LowerNorfairHandBehavior =
        RoomBlockBehavior.Reacting(SpecialBlockReaction.LowerNorfairChozoHand);

    public static readonly Position16<RoomBlocks> LowerNorfairTriggerBlock = new(4, 8);
    public static readonly Position16<RoomBlocks> WreckedShipHandBlock = new(74, 23);

    public static readonly Position16<RoomBlocks> WreckedShipSlopeAccessBlock = new(23, 29);

    public static readonly Position16<RoomBlocks> LowerNorfairHandBlock = new(12, 29);

    /// <summary>
    /// This list and WakingTopAlignedScreens hold the same first components, 1 and 2, and differ
    /// only in the second component: 1 here, 2 there.
    /// </summary>
    public static readonly IReadOnlyList<Position16<RoomScreens>> WakingOpenScreens =
    [
        new(1, 1),
        new(2, 1),
    ];

    public static readonly IReadOnlyList<Position16<RoomScreens>> WakingTopAlignedScreens =
    [
        new(1, 2),
        new(2, 2),
    ];

    /// <summary>
    /// Covers first components 0 through 4, all with second component 1, so it includes both
    /// entries of WakingOpenScreens.
    /// </summary>
    public static readonly IReadOnlyList<Position16<RoomScreens>> ReleaseClosedScreens =
    [
        new(0, 1),
        new(1, 1),
        new(2, 1),
        new(3, 1),
        new(4, 1),
    ];

    /// <summary>
    /// These two single screens match the two entries of WakingTopAlignedScreens: (1, 2) and (2,
    /// 2).
    /// </summary>
    public static readonly Position16<RoomScreens> ReleaseTopAlignedScreen = new(1, 2);
    public static readonly Position16<RoomScreens> ReleaseClosedLastScreen = new(2, 2);
}
