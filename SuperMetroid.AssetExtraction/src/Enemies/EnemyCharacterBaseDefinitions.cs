using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using EnemyArtworkTable = System.Collections.Generic.IReadOnlyDictionary<
    SuperMetroid.Core.Enemies.Artwork.EnemyFrameId,
    SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork>;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The Core extraction-ID mutators applied after both character
/// passes: the fixed definition-pointer characters, the inherited
/// definition-pointer bases, and the <c>UnplacedEnemyArtwork</c>
/// frames that some definitions draw from.
/// </summary>
[StateGraph]
internal static partial class EnemyCharacterBaseDefinitions
{
    /// <summary>
    /// The character count of the Mother Brain tank glass.
    /// </summary>
    internal const int MotherBrainTankGlassCharacters = 0x40;

    /// <summary>
    /// The fixed character bases of definitions that have no
    /// inherited alias.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, int> Fixed { get; } =
        new Dictionary<EnemyDefinitionId, int>
        {
            [EnemyDefinitionId.UnusedCopyOfDraygonTankEmpty] = 0,
            [EnemyDefinitionId.DraygonTankShellFull] = 0,
            [EnemyDefinitionId.DraygonTankShellEmpty] = 0,
            [EnemyDefinitionId.DraygonTankEmpty] = 0,
            [EnemyDefinitionId.DraygonTankFull] = 0,
            [EnemyDefinitionId.MotherBrainTankGlass] = 0,
            [EnemyDefinitionId.UnusedCopyOfMetroidTourianStatueBottom] = 0x80,
            [EnemyDefinitionId.CeresBombingHouse] = 0,
            [EnemyDefinitionId.WreckedShipSpaceJumpInAnimation] = 0,
            [EnemyDefinitionId.WreckedShipSpaceJumpOutAnimation] = 0,
            [EnemyDefinitionId.CutsceneSpaceJumpHouse] = 0xA0,
        };

    /// <summary>
    /// The inherited definition-pointer bases, <c>vanilla-original</c>
    /// extraction IDs → the definition they inherit.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, EnemyDefinitionId> DrawsAtTilesOf { get; } =
        new Dictionary<EnemyDefinitionId, EnemyDefinitionId>
        {
            [EnemyDefinitionId.SingleBeetom] = EnemyDefinitionId.BeetomSpawner,
            [EnemyDefinitionId.UnusedCopyOfHiJumpBoots] = EnemyDefinitionId.HiJumpBoots,
            [EnemyDefinitionId.UnusedMotherBrainTankGlassCopy] =
                EnemyDefinitionId.MotherBrainTankGlassDefinition,
            [EnemyDefinitionId.GrappleSwingPointInMotherBrain] =
                EnemyDefinitionId.GrappleSwingPointInTourianStatueRoom,
            [EnemyDefinitionId.GrappleSwingPointPrePhantoon] =
                EnemyDefinitionId.GrappleSwingPoint,
            [EnemyDefinitionId.UnusedCopyOfTourianStatueGhost] =
                EnemyDefinitionId.TourianStatueGhost,
            [EnemyDefinitionId.TourianStatueCorroda] =
                EnemyDefinitionId.TourianStatueLowerBlock,
            [EnemyDefinitionId.TourianStatueUpperBlock] =
                EnemyDefinitionId.TourianStatueLowerBlock,
            [EnemyDefinitionId.TourianStatueMetroid] =
                EnemyDefinitionId.TourianStatueLowerBlock,
        };

    /// <summary>
    /// The dead-sidehopper aliases: the frames each definition draws
    /// from unplaced artwork.
    /// </summary>
    internal static IReadOnlyDictionary<
        EnemyDefinitionId, EnemyArtworkTable> DrawnFromArtwork { get; } =
        new Dictionary<EnemyDefinitionId, EnemyArtworkTable>
        {
            [EnemyDefinitionId.DeadSidehopperWithRedSpores] = new Dictionary<
                EnemyFrameId, UnplacedEnemyArtwork>
            {
                [EnemyFrameId.UnplacedEnemyArtwork354] =
                    UnplacedEnemyArtwork.DeadSidehopperLivingTiles,
                [EnemyFrameId.UnplacedEnemyArtwork355] =
                    UnplacedEnemyArtwork.DeadSidehopperLivingTiles,
                [EnemyFrameId.UnplacedEnemyArtwork353] =
                    UnplacedEnemyArtwork.DeadSidehopperLivingTiles,
            },
        };
}
