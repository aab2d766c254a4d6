/*
 * Holds the installed enemy artwork: sprite-sheet and spawned-object variants keyed by name, plus
 * each population's artwork keyed by population name. The constructor copies each input into its
 * own dictionary. It then checks that every variant is filed under its own Name, and that every
 * variant drawn by Standard or any population is the very instance installed under that name. Any
 * breach throws InvalidDataException, as do lookups that find nothing, so callers get artwork or
 * an exception, never null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// The installed enemy sheets' source: each variant by its name, and each population's
/// drawn artwork. Construction proves the coverage invariant: every variant is installed
/// under its own name, and every variant any population draws — and <see cref="Standard"/> —
/// is the installed variant of that name.
/// </summary>
public sealed partial class InstalledEnemySheets : IEnemySheetSource, IStateGraphNode
{
    /// <summary>
    /// Keys compare ordinally, so names match case-sensitively and without culture rules.
    /// </summary>
    internal readonly Dictionary<string, EnemyArtworkVariant<SpriteSheet>> variants;
    internal readonly Dictionary<string, EnemyArtworkVariant<SpawnedObjectSheet>> spawnedVariants;
    internal readonly Dictionary<string, PopulationArtwork> populations;

    public InstalledEnemySheets(
        IReadOnlyDictionary<string, EnemyArtworkVariant<SpriteSheet>> variants,
        IReadOnlyDictionary<string, EnemyArtworkVariant<SpawnedObjectSheet>> spawnedVariants,
        PopulationArtwork standard,
        IReadOnlyDictionary<string, PopulationArtwork> populations)
    {
        // Copying means later changes to the caller's collections cannot slip past the checks
        // below.
        this.variants = new Dictionary<string, EnemyArtworkVariant<SpriteSheet>>(
            Ensure.NotNull(variants, nameof(variants)), StringComparer.Ordinal);
        this.spawnedVariants = new Dictionary<string, EnemyArtworkVariant<SpawnedObjectSheet>>(
            Ensure.NotNull(spawnedVariants, nameof(spawnedVariants)), StringComparer.Ordinal);
        this.Standard = Ensure.NotNull(standard, nameof(standard));
        this.populations = new Dictionary<string, PopulationArtwork>(
            Ensure.NotNull(populations, nameof(populations)), StringComparer.Ordinal);

        // Each key must equal its variant's Name; for example, a variant named X passed under key
        // Y throws.
        RequireFiledByName(this.variants);
        RequireFiledByName(this.spawnedVariants);
        // Standard has no entry in populations, so it is prepended under the label "standard",
        // used only in error messages, to be held to the same rule.
        foreach (var (population, artworkValue) in this.populations.Prepend(new KeyValuePair<string, PopulationArtwork>("standard", this.Standard)))
        {
            PopulationArtwork artwork = artworkValue;
            RequireInstalled(population, artwork.enemies, this.variants);
            RequireInstalled(population, artwork.spawned, this.spawnedVariants);
        }
    }

    /// <summary>
    /// An empty dictionary passes.
    /// </summary>
    private static void RequireFiledByName<TSheet>(
        Dictionary<string, EnemyArtworkVariant<TSheet>> installed)
        where TSheet : class
    {
        foreach (var (name, variant) in installed)
            if (name != variant.Name)
                throw new InvalidDataException($"Enemy artwork variant {variant.Name} is installed as {name}.");
    }

    /// <summary>
    /// Looking up by Name and then comparing references rejects both a missing name and a different
    /// instance filed under that name, so an equal-looking copy still fails. The keys of drawn are
    /// never read.
    /// </summary>
    private static void RequireInstalled<TKey, TSheet>(
        string population,
        Dictionary<TKey, EnemyArtworkVariant<TSheet>> drawn,
        Dictionary<string, EnemyArtworkVariant<TSheet>> installed)
        where TSheet : class
    {
        foreach (EnemyArtworkVariant<TSheet> variant in drawn.Values)
            if (!installed.TryGetValue(variant.Name, out EnemyArtworkVariant<TSheet>? named) || !ReferenceEquals(named, variant))
                throw new InvalidDataException(
                    $"Population {population} draws enemy artwork variant {variant.Name}, which is not installed.");
    }

    /// <summary>The standard population's artwork.</summary>
    public PopulationArtwork Standard { get; }

    /// <summary>
    /// Only the populations passed to the constructor are found here. Standard is not returned for
    /// a population named "standard" unless it was also in that dictionary.
    /// </summary>
    public PopulationArtwork For(RoomEnemyPopulationDefinition population) =>
        this.populations.TryGetValue(Ensure.NotNull(population, nameof(population)).Name, out PopulationArtwork? artwork) ?
        artwork : throw new InvalidDataException($"No enemy artwork is installed for population {population.Name}.");
}

/// <summary>
/// One roster's drawn variants: a populated enemy's body artwork, and a spawned
/// object's, each kind's own roster.
/// </summary>
public sealed partial class PopulationArtwork : IStateGraphNode
{
    /// <summary>
    /// These keys use their types' default equality, unlike the ordinal string maps of
    /// InstalledEnemySheets.
    /// </summary>
    internal readonly Dictionary<EnemyDefinitionId, EnemyArtworkVariant<SpriteSheet>> enemies;
    internal readonly Dictionary<SpawnedObjectOwner, EnemyArtworkVariant<SpawnedObjectSheet>> spawned;

    public PopulationArtwork(
        IReadOnlyDictionary<EnemyDefinitionId, EnemyArtworkVariant<SpriteSheet>> enemies,
        IReadOnlyDictionary<SpawnedObjectOwner, EnemyArtworkVariant<SpawnedObjectSheet>> spawned)
    {
        this.enemies = new Dictionary<EnemyDefinitionId, EnemyArtworkVariant<SpriteSheet>>(
            Ensure.NotNull(enemies, nameof(enemies)));
        this.spawned = new Dictionary<SpawnedObjectOwner, EnemyArtworkVariant<SpawnedObjectSheet>>(
            Ensure.NotNull(spawned, nameof(spawned)));
    }

    /// <summary>
    /// A missing enemy throws instead of returning null.
    /// </summary>
    public EnemyArtworkVariant<SpriteSheet> Enemy(EnemyDefinitionId enemy) =>
        enemies.TryGetValue(enemy, out EnemyArtworkVariant<SpriteSheet>? variant) ?
        variant : throw new InvalidDataException($"The room's population draws no variant of {enemy}.");

    /// <summary>
    /// Spawned art is looked up by owner in its own roster, so an enemy may have body art without
    /// spawned art, or the reverse.
    /// </summary>
    public EnemyArtworkVariant<SpawnedObjectSheet> Spawned(SpawnedObjectOwner owner) =>
        spawned.TryGetValue(owner, out EnemyArtworkVariant<SpawnedObjectSheet>? variant) ?
        variant : throw new InvalidDataException($"The room's population draws no spawned objects of {owner}.");
}
