/*
 * Holds fixed first-character positions and sizes for placing encounter-specific graphics into
 * reserved VRAM character regions, as constants only.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>The source-defined VRAM offsets applied to encounter-reserved graphics regions.</summary>
internal static partial class EncounterCharacterPlacementDefinitions
{
    internal const int EnemyTileAreaFirstCharacter = 0xC0;
    internal const int GunshipFirstCharacter = 0x160;
    internal const int RidleyStatueEyesFirstCharacter = 0x122;
    internal const int PhantoonStatueEyesFirstCharacter = 0x180;
    internal const int CeresDoorFirstCharacter = 0x100;
    internal const int EvirFirstCharacter = 0xD0;
    internal const int EvirByteCount = 0x600;
    internal const int SkeletonFirstRegionCharacter = 0x160;
    /// <summary>
    /// With 0x10 characters per row, four rows cover 0x40 characters, so the first skeleton region
    /// spans 0x160 through 0x19F.
    /// </summary>
    internal const int SkeletonFirstRegionRows = 4;
    internal const int SkeletonSecondRegionCharacter = 0x1E0;
    internal const int SkeletonCharactersPerRow = 0x10;
}
