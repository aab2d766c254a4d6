using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.Botwoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Crocomire;
using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Kraid.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Phantoon.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Torizo;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Source-owned boss artwork and intentional byte-level templates removed from lookup tables recomputed from vanilla addresses.
/// </summary>
[StateGraph]
public sealed partial record BossSourceArtwork
{
    /// <summary>Crocomire sprite colors (color mod blob 2).</summary>
    public required CrocomireColorCatalog CrocomireColors { get; init; }

    /// <summary>Kraid eye and fang sprite colors (color mod blob 42).</summary>
    public required KraidColorCatalog KraidColors { get; init; }

    /// <summary>Sprite colors for Mother Brain's melting corpse (color mod blob 12).</summary>
    public required MotherBrainDeathColorCatalog MotherBrainDeathColors { get; init; }

    /// <summary>Sprite colors for the escape baby cutscene (color mod blob 20).</summary>
    public required BabyMetroidCutsceneColorCatalog BabyMetroidCutsceneColors { get; init; }

    /// <summary>Sprite, palette, and BG2 colors for the baby Metroid (color mod blob 24).</summary>
    public required BabyMetroidColorCatalog BabyMetroidColors { get; init; }

    /// <summary>Phantoon eye and wing-tile colors (color mod blob 28).</summary>
    public required PhantoonColorCatalog PhantoonColors { get; init; }

    /// <summary>Draygon eye colors (color mod blob 32).</summary>
    public required DraygonColorCatalog DraygonColors { get; init; }

    /// <summary>BG2 palette and phases used by Zebetite barriers (color mod blob 36).</summary>
    public required ZebetiteColorCatalog ZebetiteColors { get; init; }

    /// <summary>Spore Spawn BG2 column colors (color mod blob 40).</summary>
    public required SporeSpawnColorCatalog SporeSpawnColors { get; init; }

    /// <summary>Botwoon eye colors (color mod blob 48).</summary>
    public required BotwoonColorCatalog BotwoonColors { get; init; }

    /// <summary>BG2 tilemap blobs and BG2 palette blobs for Norfair Ridley's burn (color mod blobs 51 and 53).</summary>
    public required NorfairRidleyColorCatalog NorfairRidleyColors { get; init; }

    /// <summary>Source artwork for Crocomire's melting cutscene.</summary>
    public required CrocomireMeltingArtwork CrocomireMelting { get; init; }

    /// <summary>Crocomire BG2 gore row frame catalog.</summary>
    public required CrocomireBg2FrameCatalog CrocomireBg2Frames { get; init; }

    /// <summary>Phantoon BG2 wing-tip animation catalog.</summary>
    public required PhantoonBg2FrameCatalog PhantoonBg2Frames { get; init; }

    /// <summary>Draygon BG2 scale frame catalog.</summary>
    public required DraygonBg2FrameCatalog DraygonBg2Frames { get; init; }

    /// <summary>Kraid BG2 mouth/claw source data.</summary>
    public required KraidBackgroundArtwork KraidBackground { get; init; }

    /// <summary>Mother Brain BG2 gore catalog composed from static and source-owned pixels.</summary>
    public required MotherBrainBodyBg2FrameCatalog MotherBrainBodyBg2Frames { get; init; }

    /// <summary>VRAM and ROM source tiles for Crocomire's cutscene skeleton.</summary>
    public required CrocomireSkeletonArtwork CrocomireSkeleton { get; init; }

    /// <summary>Torizo artwork swaps.</summary>
    public required TorizoSwapArtwork TorizoSwaps { get; init; }

    /// <summary>Mother Brain corpse VRAM, palettes, and tile tables.</summary>
    public required RoomCharacterAtlas MotherBrainCorpse { get; init; }

    /// <summary>Animated Tourian escape text VRAM and CRE graphics.</summary>
    public required RoomCharacterAtlas MotherBrainEscapeText { get; init; }

    /// <summary>Source-owned Mother Brain special sprite pages, palettes, and per-state maps.</summary>
    public required MotherBrainSpecialSpriteArtworkCatalog MotherBrainSpecialSprites { get; init; }
}
