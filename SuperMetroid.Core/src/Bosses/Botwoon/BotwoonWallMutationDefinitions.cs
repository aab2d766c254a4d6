/*
 * Defines the two ways Botwoon's corridor wall changes. Clear draws the cleared wall once, and
 * Crumble plays a four-stage breakup on one block per row for nine rows, starting at Block.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// Botwoon's corridor wall after the boss: either cleared at once, or crumbled away row by row
/// from its top block, with the first two scroll screens opened.
/// </summary>
internal static partial class BotwoonWallMutationDefinitions
{
    internal static readonly Position16<RoomBlocks> Block = new(15, 4);

    internal const int CrumbleRows = 9;
    internal const int CrumbleFrameDuration = 4;
    private static readonly Offset16<RoomBlocks> NextRow = new(0, 1);

    internal static IReadOnlyList<Position16<RoomScreens>> OpenedScrollCells { get; } =
    [
        new Position16<RoomScreens>(0, 0),
        new Position16<RoomScreens>(1, 0),
    ];

    internal static SoundEffectId CrumbleSound { get; } = EnemySound.BlockCrumble;

    /// <summary>
    /// The move is attached only to the rock frame, together with the sound, so each row shifts
    /// before it starts breaking up.
    /// </summary>
    private static TerrainChangeFrame[] CrumbleRow(Offset16<RoomBlocks> moveBefore) =>
    [
        new(ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Rock),
            CrumbleFrameDuration, moveBefore, CrumbleSound),
        new(ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Pieces), CrumbleFrameDuration),
        new(ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Dust), CrumbleFrameDuration),
        new(ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Gone), CrumbleFrameDuration),
    ];

    /// <summary>
    /// The first row uses a zero move, and Repeat feeds NextRow into CrumbleRow for the other eight
    /// rows. The rows therefore run from block (15,4) to (15,12), giving 9 × 4 = 36 frames of 4
    /// each, or 144 in all.
    /// </summary>
    internal static TerrainChange Crumble { get; } = new(
        CrumbleSetupHold,
        [
            .. CrumbleRow(Offset16<RoomBlocks>.Zero),
            .. Enumerable.Repeat(NextRow, CrumbleRows - 1).SelectMany(CrumbleRow),
        ]
    );

    internal static TerrainChange Clear { get; } = TerrainChange.DrawnOnce(BotwoonWallObjectDrawDefinitions.Clear);

    /// <summary>
    /// This value is a const, so Crumble can use it even though it is declared after it.
    /// </summary>
    internal const int CrumbleSetupHold = 64;
}
