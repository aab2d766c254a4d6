/*
 * Holds the Spore Spawn palette sets: spore colours, one colour row per health band, and the
 * animated death-sprite, death-level and death-background frames. Each set is wrapped in an
 * installed colour-row type sized by the SporeSpawnColorFormat constants. The constructor builds
 * every wrapper up front from the given arrays, expected frame and colour counts and a label. Each
 * Resolve method then forwards its band, frame and colour index to the matching wrapper's Colour
 * call.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.SporeSpawn;

namespace SuperMetroid.AssetExtraction.Bosses.SporeSpawn.Artwork;

/// <summary>Exact Spore Spawn artwork palettes recovered from the ROM.</summary>
public sealed partial class SporeSpawnColorCatalog : IStateGraphNode
{
    readonly InstalledColourRows spores;
    /// <summary>
    /// Keyed by health band; the constructor passes SporeSpawnHealthBandDefinitions.HighestFirst as
    /// the band set alongside the dictionary.
    /// </summary>
    readonly InstalledKeyedColourRows<SporeSpawnHealthBand> health;
    readonly InstalledColourRows deathSprite;
    readonly InstalledColourRows deathLevel;
    readonly InstalledColourRows deathBackground;

    /// <summary>Create a validated palette catalog.</summary>
    internal SporeSpawnColorCatalog(
        RgbColor[] spores,
        IReadOnlyDictionary<SporeSpawnHealthBand, RgbColor[]> health,
        RgbColor[][] deathSprite,
        RgbColor[][] deathLevel,
        RgbColor[][] deathBackground)
    {
        // Spores are a single flat row rather than frames, so only the 16-colour ColorsPerFrame
        // count is passed.
        this.spores = new(spores, SporeSpawnColorFormat.ColorsPerFrame,
            "Spore Spawn spores");
        this.health = new(health, SporeSpawnHealthBandDefinitions.HighestFirst,
            SporeSpawnColorFormat.ColorsPerFrame, "Spore Spawn health band");
        // Death-sprite frames use DeathSpriteFrameCount (8), while level and background below use
        // DeathSceneFrameCount (7); every frame holds ColorsPerFrame (16) colours.
        this.deathSprite = new(deathSprite, SporeSpawnColorFormat.DeathSpriteFrameCount,
            SporeSpawnColorFormat.ColorsPerFrame, "Spore Spawn death sprite");
        this.deathLevel = new(deathLevel, SporeSpawnColorFormat.DeathSceneFrameCount,
            SporeSpawnColorFormat.ColorsPerFrame, "Spore Spawn death level");
        this.deathBackground = new(deathBackground,
            SporeSpawnColorFormat.DeathSceneFrameCount,
            SporeSpawnColorFormat.ColorsPerFrame, "Spore Spawn death background");
    }

    /// <summary>Resolve a palette-relative spore color.</summary>
    public RgbColor ResolveSpore(int color)
        => spores.Colour(color);

    /// <summary>Resolve a health-band color.</summary>
    public RgbColor ResolveHealth(SporeSpawnHealthBand band, int color)
        => health.Colour(band, color);

    /// <summary>Resolve an animated death-sprite color.</summary>
    public RgbColor ResolveDeathSprite(int frame, int color)
        => deathSprite.Colour(frame, color);

    /// <summary>Resolve an animated death-level color.</summary>
    public RgbColor ResolveDeathLevel(int frame, int color)
        => deathLevel.Colour(frame, color);

    /// <summary>Resolve an animated death-background color.</summary>
    public RgbColor ResolveDeathBackground(int frame, int color)
        => deathBackground.Colour(frame, color);
}
