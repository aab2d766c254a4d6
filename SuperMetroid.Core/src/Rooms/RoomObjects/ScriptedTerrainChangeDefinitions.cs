using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Every scripted terrain change written down as a <see cref="TerrainChange"/>
/// value: the enemy breakable blocks, the critter wall, and the two
/// area-script passages. The timings these share live once as constants here,
/// while the changes themselves live once each as properties; a change names
/// a breakup sheet's member through the family it derives its stages from, and
/// a passage step through the draw its cells hold.
/// </summary>
internal static partial class ScriptedTerrainChangeDefinitions
{
    /// <summary>
    /// The second block of the passages' two-block patterns (<c>04h,0</c>).
    /// </summary>
    private static readonly Offset16<RoomBlocks> SecondPassagePair = new(4, 0);

    /// <summary>
    /// A breakup frame's hold, identical across every step of every breakup.
    /// </summary>
    internal const int BreakupFrameDuration = 4;

    /// <summary>The hold of the elevatube's single frame.</summary>
    internal const int ElevatubeDelay = 16;

    /// <summary>
    /// A single block breaking up through rock, pieces, dust and nothing, with
    /// the given sound routine, or silently when it is null.
    /// </summary>
    internal static TerrainChange SingleBlockBreakup(SoundEffectId? soundRoutine, SoundRequestPriority soundPriority) =>
        TerrainChange.Breakup(
            ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Rock),
            ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Pieces),
            ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Dust),
            ShotBlockObjectDraws.Breakup(BlockArrangement.Single, BlockBreakupStage.Gone),
            BreakupFrameDuration,
            soundRoutine, soundPriority);

    /// <summary>The enemy breakable blocks, at low priority.</summary>
    internal static TerrainChange EnemyBreakableBlockBreak { get; } = SingleBlockBreakup(
        EnemySound.BlockCrumble, SoundRequestPriority.Low);

    /// <summary>
    /// An escape animal's wall: the stages of the wall family, at normal
    /// priority.
    /// </summary>
    internal static TerrainChange CritterWallBreakthrough { get; } = TerrainChange.Breakup(
        EscapeAnimalWalls.Family.Of(EscapeAnimalDraw.Cracking),
        EscapeAnimalWalls.Family.Of(EscapeAnimalDraw.Breaking),
        EscapeAnimalWalls.Family.Of(EscapeAnimalDraw.Crumbling),
        EscapeAnimalWalls.Family.Of(EscapeAnimalDraw.Blank),
        BreakupFrameDuration, EnemySound.BlockCrumble, SoundRequestPriority.Normal);

    /// <summary>
    /// The escape passage opening: two frames of one frame each, clearing the
    /// first pair of blocks and then the second.
    /// </summary>
    internal static TerrainChange CrateriaEscapePassage { get; } = new(1,
    [
        new TerrainChangeFrame(CrateriaMainstreetEscapePassageObjectDefinitions.ClearPairDraw, 1),
        new TerrainChangeFrame(CrateriaMainstreetEscapePassageObjectDefinitions.ClearPairDraw, 1, SecondPassagePair)
    ]);

    /// <summary>
    /// The elevatube: a single frame of its block draw, held for
    /// <see cref="ElevatubeDelay"/> frames.
    /// </summary>
    internal static TerrainChange MaridiaElevatube { get; } = new(1,
        [new TerrainChangeFrame(MaridiaElevatubeObjectDefinitions.BlockDraw, ElevatubeDelay)]);
}
