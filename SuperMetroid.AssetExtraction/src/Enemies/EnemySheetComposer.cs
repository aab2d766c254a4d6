/*
 * Builds the enemy sheet catalogue and its manifest from every drawn room graphics set. Each set's
 * enemy bodies and spawned objects are first described and laid out in parallel. Then, in set
 * order, identical layouts are folded to one index each, and each distinct enemy layout is painted
 * into an installed sheet. Sheets are named by a hash of their content through SheetNames, and the
 * per-owner documents pointing at them are named through VariantNames. The session-start set is
 * handled first so that its variants take the Standard names.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using System.Buffers;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Corpses;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World;
using SuperMetroid.Core.World.RoomStates;
using ActorDepth = SuperMetroid.Core.Assets.ActorDepth;

/// <summary>
/// Turns enemy graphics into the composite sheet catalogue and its manifest.
/// </summary>
[StateGraph]
internal static partial class EnemySheetComposer
{
    // Where the graphics set's members start in the staging table.
    private const int EnemyRegionTableByte = 0x1800;

    /// <summary>
    /// Every enemy appended to a set's drawn list follows this fixed order, so the drawn list does
    /// not depend on how placements are ordered in rooms; an id absent from this list is never
    /// appended.
    /// </summary>
    private static readonly IReadOnlyList<EnemyDefinitionId> AppendedOrder =
        Ensure.EveryMemberOnce(EnemyDefinitionIdKeys.ListedOrder);

    internal static EnemySheetComposition Compose(EnemySheetInputs inputs)
    {
        Ensure.NotNull(inputs);
        // Enemy and spawned layouts live in separate lists, each with its own identity map, so a
        // LaidEnemySheet index points into layouts and a LaidSpawnedSheet index into
        // spawnedLayouts.
        List<SpriteSheetLayout> layouts = [];
        Dictionary<string, int> layoutOf = new(StringComparer.Ordinal);
        List<SpriteSheetLayout> spawnedLayouts = [];
        Dictionary<string, int> spawnedLayoutOf = new(StringComparer.Ordinal);
        List<LaidGraphicsSet> sets = [];
        // Copying the sets into an array fixes their order, so each parallel result lands in a
        // slot that the sequential pass below reads in that same order.
        RoomEnemyGraphicsSetDefinition[] drawnSets =
            [.. RoomEnemyGraphicsSetLists.DrawnUnder];
        SetLayouts[] setLayouts = new SetLayouts[drawnSets.Length];
        Parallel.For(0, drawnSets.Length, index =>
        {
            // Describing a room's graphics set is pure, and its frames share
            // nothing - each set's layouts lay out on their own threads.
            RoomEnemyGraphicsSetDefinition set = drawnSets[index];
            GraphicsSetSheetSources sources = Sources(inputs, set);
            setLayouts[index] = new(
                set,
                [.. sources.Enemies.Select(
                    source => new LaidOutEnemySheet(source, new SpriteSheetLayout(source.Sources)))],
                [.. sources.Spawned.Select(
                    source => new LaidOutSpawnedSheet(source, new SpriteSheetLayout(source.Sources)))]);
        });
        // Indices are handed out here on one thread and in set order, so the same inputs give the
        // same numbering; the first set to produce a layout identity owns its index and later sets
        // reuse it.
        foreach (SetLayouts laid in setLayouts)
        {
            sets.Add(new(
                laid.Set,
                [.. laid.Enemies.Select(enemy => new LaidEnemySheet(
                    enemy.Source.Enemy,
                    Laid(enemy.Layout, layouts, layoutOf),
                    enemy.Source.LookChanges,
                    enemy.Source.CorpsePictures))],
                [.. laid.Spawned.Select(spawned => new LaidSpawnedSheet(
                    spawned.Source.Plan,
                    Laid(spawned.Layout, spawnedLayouts, spawnedLayoutOf),
                    spawned.Source.LookChanges,
                    spawned.Source.CorpsePictures,
                    spawned.Source.Empty))]));
        }
        // Only enemy layouts are painted here; the spawned layouts get their installed sheets from
        // SpawnedObjectSheetSharing.Share below.
        InstalledSheet[] installed = new InstalledSheet[layouts.Count];
        // The local-state overload gives each worker its own painter, so no painter is shared
        // between threads, and each index writes only its own slot of installed.
        Parallel.For(
            0,
            layouts.Count,
            () => new InstalledSheetPainter(),
            (index, _, painter) =>
            {
                installed[index] = painter.Install(layouts[index]);
                return painter;
            },
            _ => { });
        // The spawned graphics share one sheet wherever their content is the
        // same, which is how they are installed, so the manifest must say the
        // same.
        SharedSpawnedSheets spawnedSharing = SpawnedObjectSheetSharing.Share(spawnedLayouts);
        // One SheetNames serves both enemy and spawned sheets, so content already named once keeps
        // that first name whichever owner asks for it later.
        SheetNames sheets = new();
        // Variant documents are compared through their JSON serialization, so two separate
        // documents with equal content resolve to one name.
        VariantNames<EnemyVariantDocument> enemyVariants =
            new(document => JsonSerializer.Serialize(document, AssetExtractionJson.Info<EnemyVariantDocument>()));
        VariantNames<SpawnedObjectSheetDocument> spawnedVariants =
            new(document => JsonSerializer.Serialize(
                document,
                AssetExtractionJson.Info<SpawnedObjectSheetDocument>()));
        Dictionary<RoomEnemyGraphicsSetDefinition, PopulationArtworkDocument> setArtwork = [];
        // OrderBy is stable, so the session-start set goes first and the others keep their
        // drawnSets order; going first lets its documents claim the Standard names before another
        // set can name the same content by hash.
        foreach (LaidGraphicsSet set in sets.OrderBy(set => set.Set == RoomEnemyGraphicsSetDefinitions.SessionStart ? 0 : 1))
        {
            bool standard = set.Set == RoomEnemyGraphicsSetDefinitions.SessionStart;
            Dictionary<string, string> enemies = new(StringComparer.Ordinal);
            foreach (LaidEnemySheet enemy in set.Enemies)
            {
                string key = EnemyDefinitionIdKeys.Installed.Of(enemy.Enemy);
                // Because standard is set for the session-start set, a later set that colours an
                // enemy exactly the same way gets back that enemy's Standard name.
                string variant = enemyVariants.Of(
                    key,
                    new()
                    {
                        Enemy = key,
                        Sheet = sheets.Of(installed[enemy.Layout], key),
                        LookChanges = enemy.LookChanges.Count == 0
                            ? null
                            : Document(enemy.LookChanges),
                        CorpsePictures = enemy.CorpsePictures.Count == 0
                            ? null
                            : Document(enemy.CorpsePictures),
                    },
                    standard);
                // Two entries of one set that map to the same installed key must resolve to the
                // same variant name, otherwise the set would colour that key two ways.
                if (enemies.TryGetValue(key, out string? already) && already != variant)
                {
                    throw new InvalidDataException(
                        $"Enemy graphics set {set.Set} colours {enemy.Enemy} two ways.");
                }
                enemies[key] = variant;
            }
            Dictionary<string, string> spawned = new(StringComparer.Ordinal);
            foreach (LaidSpawnedSheet plan in set.Spawned)
            {
                SpawnedObjectSheetPlan owned = plan.Plan;
                // plan.Layout indexes spawnedLayouts, and Shares is read with that same index.
                SpawnedSheetShare share = spawnedSharing.Shares[plan.Layout];
                // With no sheet of its own the document's Sheet stays null; an own sheet is named
                // after the owner with a Spawned- prefix.
                string? own = share.Own is { } taken
                    ? sheets.Of(taken, "Spawned-" + SpawnedObjectOwnerNames.Name(owned.Owner))
                    : null;
                // Pictures are grouped by the name of the common sheet holding them; walking them
                // in ordinal order keeps each list sorted, so the serialized document, and with it
                // the variant name, does not vary with dictionary order.
                Dictionary<string, List<string>> common = new(StringComparer.Ordinal);
                foreach ((string picture, InstalledSheet shared)
                    in share.Common.OrderBy(entry => entry.Key, StringComparer.Ordinal))
                {
                    string name = sheets.Of(shared, "Spawned-Common");
                    if (!common.TryGetValue(name, out List<string>? ids))
                    {
                        common.Add(name, ids = []);
                    }
                    ids.Add(picture);
                }
                // The variant is keyed on the plan's own owner name, even though every owner in
                // AlsoOwnedBy is also mapped to it below.
                string variant = spawnedVariants.Of(
                    SpawnedObjectOwnerNames.Name(owned.Owner),
                    new()
                    {
                        Sheet = own,
                        CommonPictures = common,
                        Owner = SpawnedObjectOwnerNames.Name(owned.Owner),
                        Spawners = owned.Spawners.Select(
                            EnemyDefinitionIdKeys.Installed.Of).ToList(),
                        SharedSpawners = owned.SharedSpawners.Select(
                            EnemyDefinitionIdKeys.Installed.Of).ToList(),
                        Common = owned.Common.Select(
                            common => CommonSpawnerKeys.Installed.Of(common.Spawner)).ToList(),
                        Empty = plan.Empty.Order(StringComparer.Ordinal).ToList(),
                        LookChanges = plan.LookChanges.Count == 0
                            ? null
                            : Document(plan.LookChanges),
                        CorpsePictures = plan.CorpsePictures.Count == 0
                            ? null
                            : Document(plan.CorpsePictures),
                    },
                    standard);
                // The owner and each owner in AlsoOwnedBy point at the same variant;
                // Dictionary.Add throws if two plans in one set claim the same owner name.
                foreach (string key in owned.AlsoOwnedBy.Prepend(owned.Owner)
                    .Select(SpawnedObjectOwnerNames.Name))
                {
                    spawned.Add(key, variant);
                }
            }
            // Add throws if a set appears twice among the drawn sets.
            setArtwork.Add(set.Set, new()
            {
                Enemies = enemies,
                Spawned = spawned,
            });
        }
        // Indexing setArtwork throws if the session-start set, or a set chosen by a population,
        // was not among the drawn sets.
        return new(
            sheets.Sheets,
            new()
            {
                Version = 41,
                Variants = enemyVariants.Documents,
                SpawnedVariants = spawnedVariants.Documents,
                // The session-start set is parameterless; every other room's
                // set keys its artwork by the population that selects it.
                Standard = setArtwork[RoomEnemyGraphicsSetDefinitions.SessionStart],
                Populations = RoomEnemyGraphicsSetLists.PopulationSets.ToDictionary(
                    population => population.Key,
                    population => setArtwork[population.Value],
                    StringComparer.Ordinal),
            });
    }

    /// <summary>
    /// Turns corpse placements into documents key by key, keeping the frame names as ordinal keys.
    /// </summary>
    private static Dictionary<string, CorpsePictureDocument> Document(
        IReadOnlyDictionary<string, CorpsePicturePlacement> frames)
        => frames.ToDictionary(
            frame => frame.Key,
            frame => CorpsePictureDocument.Of(frame.Value),
            StringComparer.Ordinal);

    /// <summary>
    /// Each frame's look changes are sorted by encounter, then keyed by the encounter's installed
    /// key; ToDictionary throws if two changes in one frame map to the same key.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string[]>> Document(
        IReadOnlyDictionary<string, IReadOnlyList<FrameLookChange>> frames)
        => frames.ToDictionary(
            frame => frame.Key,
            frame => frame.Value
                .OrderBy(change => change.Encounter)
                .ToDictionary(
                    change => EncounterArtworkKeys.Installed.Of(change.Encounter),
                    change => change.Looks.ToArray(),
                    StringComparer.Ordinal),
            StringComparer.Ordinal);

    /// <summary>
    /// Returns the index of the first layout seen with this Identity, appending the layout when the
    /// identity is new. For example, identities x, y, x arriving in that order get 0, 1, 0, and
    /// only the first x layout is kept.
    /// </summary>
    private static int Laid(
        SpriteSheetLayout layout,
        List<SpriteSheetLayout> layouts,
        Dictionary<string, int> layoutOf)
    {
        if (!layoutOf.TryGetValue(layout.Identity, out int index))
        {
            index = layouts.Count;
            layoutOf.Add(layout.Identity, index);
            layouts.Add(layout);
        }
        return index;
    }

    /// <summary>
    /// Takes the first 12 hex digits, 48 bits, of the SHA-256 of the UTF-8 text; both callers throw
    /// when two different contents land on one name.
    /// </summary>
    private static string ContentName(string content)
        => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(content)))[..12];

    // Names each distinct variant document once. The session-start set's
    // variant is the owner's Standard one; any other is named by a hash of
    // its owner and what it spells out. A variant keys on what it spells
    // out, so two sets that colour an owner alike share one variant and two
    // that colour it differently keep two.
    [StateGraph]
    private sealed partial class VariantNames<TDocument>(Func<TDocument, string> spelling)
    {
        internal Dictionary<string, TDocument> Documents { get; } =
            new(StringComparer.Ordinal);

        private readonly Func<TDocument, string> spelling = spelling;
        private readonly Dictionary<string, string> named = new(StringComparer.Ordinal);

        internal string Of(string owner, TDocument document, bool standard)
        {
            string key = owner + "\n" + this.spelling(document);
            // A document already seen for this owner returns the name it got first, so whichever
            // set names a content first fixes its name for all later sets.
            if (this.named.TryGetValue(key, out string? existing))
            {
                return existing;
            }
            string name = standard
                ? owner + ".Standard"
                : owner + "." + ContentName(key);
            // TryAdd fails when the name already belongs to other content: a second standard
            // document for the same owner, or two contents whose 12-digit hashes agree.
            if (!this.Documents.TryAdd(name, document))
            {
                throw new InvalidOperationException(
                    $"Two variants of {owner} are both named {name}.");
            }
            this.named.Add(key, name);
            return name;
        }
    }

    // Which sheets went in under which names. A sheet's name is its owner
    // plus a hash of its fingerprint - its manifest, its pixels, its
    // recolour regions and its blending - so the same sheet shared by
    // graphics sets appears once, under one name.
    [StateGraph]
    private sealed partial class SheetNames
    {
        internal Dictionary<string, InstalledSheet> Sheets { get; } =
            new(StringComparer.Ordinal);

        private readonly Dictionary<InstalledSheet, string> names =
            new(ReferenceEqualityComparer.Instance);

        private readonly Dictionary<string, string> distinct = new(StringComparer.Ordinal);

        internal string Of(InstalledSheet sheet, string owner)
        {
            // A sheet object already named gets its first name back, compared by reference,
            // whatever owner is passed now.
            if (this.names.TryGetValue(sheet, out string? named))
            {
                return named;
            }
            string fingerprint = Fingerprint(sheet);
            // A different object with an already-seen fingerprint reuses the name made for that
            // fingerprint, and only the first object is kept in Sheets.
            if (!this.distinct.TryGetValue(fingerprint, out string? name))
            {
                name = owner + "." + ContentName(fingerprint);
                this.distinct.Add(fingerprint, name);
                if (!this.Sheets.TryAdd(name, sheet))
                {
                    // Two different sheets under one name cannot both be
                    // installed.
                    throw new InvalidOperationException(
                        $"Two sheets of {owner} are both named {name}.");
                }
            }
            this.names.Add(sheet, name);
            return name;
        }

        /// <summary>
        /// Joins hex SHA-256 digests of the written manifest and the pixel bytes, then the recolour
        /// regions and the blending data, each after a slash and written as none when absent, so a
        /// sheet lacking a table never shares a fingerprint with one that has it.
        /// </summary>
        private static string Fingerprint(InstalledSheet sheet)
        {
            SpriteImagePixels image = sheet.Pixels;
            return Convert.ToHexString(SHA256.HashData(
                    SpriteSheetManifestWriter.Write(sheet.Manifest)))
                + Convert.ToHexString(SHA256.HashData(
                    MemoryMarshal.AsBytes(image.Pixels.AsSpan())))
                + "/"
                + (image.RecolourRegions is { } recolour
                    ? Convert.ToHexString(SHA256.HashData(
                        MemoryMarshal.AsBytes(recolour.AsSpan())))
                    : "none")
                + "/"
                + (image.Blending is { } blending
                    ? Convert.ToHexString(SHA256.HashData(
                        MemoryMarshal.AsBytes(blending.AsSpan())))
                    : "none");
        }
    }

    /// <summary>
    /// Describes one room graphics set's enemy bodies and spawned objects: a
    /// sheet for every drawn enemy that shows a picture, and the
    /// spawned-object sheets its spawners and the common spawners running in
    /// its rooms need.
    /// </summary>
    internal static GraphicsSetSheetSources Sources(
        EnemySheetInputs inputs,
        RoomEnemyGraphicsSetDefinition set)
    {
        // The loaded set supplies the layout, characters, colour rows and shades that both the
        // enemy bodies and the spawned objects are drawn from.
        LoadedGraphicsSet loaded = LoadedGraphicsSet.Of(inputs, set);
        // The common spawners running in the set's rooms are planned alongside the set's own drawn
        // enemies.
        IReadOnlyList<CommonSpawnedObjects> borrowed = CommonSpawnersOf(
            set,
            inputs.SetMembers);
        IReadOnlyList<EnemySheetSource> enemies = [.. EnemySources(inputs, loaded)];
        // Each plan becomes sheet sources drawn with the set's characters, shades and colour rows.
        IReadOnlyList<SpawnedObjectSheetSource> spawned = [.. SpawnedObjectSheetComposer.Plans(
            loaded.Layout,
            loaded.Drawn,
            loaded.Colours.RowOf,
            borrowed)
            .Select(plan => SpawnedObjectSheetComposer.Sources(
                inputs.Enemies,
                plan,
                loaded.Characters,
                loaded.Shades,
                loaded.Colours.RowOf))
            // A spawned object whose every frame shows nothing is only a
            // blank area of the sheet, so it gets no variant at all.
            .Where(source => ShowsPictures(
                source.Sources.Frames.Count,
                source.Empty,
                $"{set.Name} spawned {source.Plan.Owner}"))];
        return new(
            enemies,
            spawned);
    }

    /// <summary>
    /// A sheet whose pictures all show nothing has no place in the game; one
    /// with frames that show nothing and no picture at all is an error.
    /// </summary>
    private static bool ShowsPictures(
        int pictures,
        IReadOnlySet<string> blank,
        string sheet)
    {
        // For example, 0 pictures with no blank frames returns false and the sheet is skipped; 0
        // pictures with blank frames a and b throws, listing a, b; any positive count returns true
        // however many frames are blank.
        if (pictures > 0)
        {
            return true;
        }
        if (blank.Count > 0)
        {
            throw new InvalidDataException(
                $"Sheet {sheet} holds no picture, only frames that show nothing "
                + $"({string.Join(", ", blank.Order(StringComparer.Ordinal))}); "
                + "it would not be installed for them.");
        }
        return false;
    }

    private static IEnumerable<EnemySheetSource> EnemySources(
        EnemySheetInputs inputs,
        LoadedGraphicsSet loaded)
    {
        GraphicsSetCharacterLayout layout = loaded.Layout;
        foreach (EnemyDefinitionId enemy in loaded.Drawn)
        {
            // An enemy with no frame list gets no sheet.
            if (!EnemyDefinitionFrameDefinitions.Frames.TryGetValue(enemy, out IReadOnlyList<EnemyFrameId>? shown))
            {
                continue;
            }
            // The enemy's colour row is used both for colouring its frames and as the sheet's own
            // row.
            int row = loaded.Colours.RowOf(enemy);
            (IReadOnlyList<SheetShade> shades, IReadOnlyList<SheetRowShade> rowShades) = loaded.Shades.Fixed(enemy);
            Dictionary<string, IReadOnlyList<FrameLookChange>> lookChanges = new(StringComparer.Ordinal);
            Dictionary<string, CorpsePicturePlacement> corpses = new(StringComparer.Ordinal);
            HashSet<string> blank = new(StringComparer.Ordinal);
            List<SheetFrameSource> sources = [];
            // The frames are materialised once because WithFrameColourings reads all of them and
            // the loop below walks them again.
            FramePictures[] pictures = [.. Frames(inputs.Enemies, enemy, shown, layout, loaded.Characters)];
            // Colours start from the enemy's first shown colours and then take each frame's
            // colourings for this row.
            RgbColor[] colours = loaded.Shades.WithFrameColourings(
                loaded.Shades.FirstShownColours([enemy]),
                pictures,
                row,
                SharedSpawnerFrames.None);
            foreach (FramePictures frame in pictures)
            {
                sources.AddRange(frame.Sources);
                if (frame.Changes.Count > 0)
                {
                    // Only frames with look changes are listed; Add throws if two frames share a
                    // name.
                    lookChanges.Add(frame.Name, frame.Changes);
                }
                foreach ((string name, CorpsePicturePlacement corpse) in frame.Corpses)
                {
                    // Corpse picture names must be distinct across all of the enemy's frames, or
                    // Add throws.
                    corpses.Add(name, corpse);
                }
                // Blank frame names from all frames are pooled and later written in ordinal order
                // into the sheet sources.
                blank.UnionWith(frame.Blank);
            }
            if (!ShowsPictures(sources.Count, blank, $"{enemy}"))
            {
                continue;
            }
            // Own-row shades come ahead of the fixed shades, and the shared row shades selected by
            // the enemy come ahead of the fixed row shades.
            yield return new EnemySheetSource(
                enemy,
                new SpriteSheetSources(
                    sources,
                    colours,
                    ObjectSelectionCodec.GameplaySizes,
                    row,
                    false,
                    [.. loaded.Shades.OwnRow(enemy, row), .. shades],
                    [.. loaded.Shades.SharedSelectedBy(enemy), .. rowShades],
                    [.. blank.Order(StringComparer.Ordinal)]),
                lookChanges,
                corpses);
        }
    }

    // The spawn settings each enemy is placed with across the rooms that
    // draw the set.
    private static Dictionary<EnemyDefinitionId, IReadOnlySet<EnemySpawnSettings>> Placements(
        RoomEnemyGraphicsSetDefinition set)
    {
        // Settings are gathered per definition across every room state of the set, with duplicates
        // dropped by the HashSet; an enemy never placed in those states has no entry.
        Dictionary<EnemyDefinitionId, HashSet<EnemySpawnSettings>> settings = [];
        foreach (RoomStateSettings state in StatesOf(set))
        {
            foreach (RoomEnemyPlacement placement in state.EnemyPopulation.Placements.Span)
            {
                if (!settings.TryGetValue(placement.DefinitionId, out HashSet<EnemySpawnSettings>? spawns))
                {
                    settings.Add(placement.DefinitionId, spawns = []);
                }
                spawns.Add(placement.SpawnSettings);
            }
        }
        return settings.ToDictionary(
            entry => entry.Key,
            entry => (IReadOnlySet<EnemySpawnSettings>)entry.Value);
    }

    // The common spawned objects running in the rooms that draw the set,
    // given the enemies drawn under it.
    internal static IReadOnlyList<CommonSpawnedObjects> CommonSpawnersOf(
        RoomEnemyGraphicsSetDefinition set,
        IReadOnlyDictionary<RoomEnemyGraphicsSetDefinition, RoomEnemyGraphicsSetMembers> members)
    {
        Ensure.NotNull(set);
        // Rebuilds the members, layout and drawn list from the members dictionary, so it works
        // without a LoadedGraphicsSet; given the same dictionary it uses the same drawn list
        // LoadedGraphicsSet.Of computes.
        return CommonSpawners.RunningIn(
            StatesOf(set),
            DrawnUnder(
                set,
                GraphicsSetCharacterLayout.Of(
                    RoomEnemyGraphicsSetLists.MembersOf(set, members))));
    }

    private static EnemyDefinitionId[] DrawnUnder(
        RoomEnemyGraphicsSetDefinition set,
        GraphicsSetCharacterLayout layout)
    {
        // Declared members come first, in layout order; members whose definition is not an
        // EnemyDefinitionId are dropped by OfType.
        List<EnemyDefinitionId> declared =
            [.. layout.Members.Select(member => member.DefinitionId).OfType<EnemyDefinitionId>()];
        // Enemies placed in the set's rooms but not declared are appended once each, in
        // AppendedOrder.
        IEnumerable<EnemyDefinitionId> appended = InAppendedOrder(
            StatesOf(set)
                .SelectMany(state => state.EnemyPopulation.Placements.Span
                    .SelectToArray(record => record.DefinitionId))
                .Except(declared));
        List<EnemyDefinitionId> drawn = new(declared);
        drawn.AddRange(appended);
        EnemyDefinitionId[] withPowder = [.. drawn];
        // Enemies spawned by any drawn enemy and not yet drawn go last, again in AppendedOrder.
        // This is one step only: an enemy spawned by one of these is not added. For example,
        // declared A, placements A and C, and C spawning D give A, C, D.
        EnemyDefinitionId[] powder = [.. InAppendedOrder(withPowder
            .SelectMany(enemy => EncounterSpawnedEnemyDefinitions.BySpawner
                .GetValueOrDefault(enemy, []))
            .Except(withPowder))];
        return [.. withPowder, .. powder];
    }

    private static IEnumerable<EnemyDefinitionId> InAppendedOrder(
        IEnumerable<EnemyDefinitionId> enemies)
    {
        // Duplicates collapse in the set, and ids absent from AppendedOrder are dropped.
        HashSet<EnemyDefinitionId> set = [.. enemies];
        return AppendedOrder.Where(set.Contains);
    }

    /// <summary>
    /// A state belongs to the set only when its drawn-under set is this very object, compared by
    /// reference.
    /// </summary>
    private static RoomStateSettings[] StatesOf(RoomEnemyGraphicsSetDefinition set)
        => [.. RoomStateDefinitions.All.Where(state =>
            ReferenceEquals(RoomEnemyGraphicsSetLists.DrawnUnderIn(state), set))];

    /// <summary>
    /// One look-steps entry per encounter upload of the set's members, in the order
    /// EncounterLookUploads.Of yields them.
    /// </summary>
    private static IReadOnlyList<EncounterLookSteps> Encounters(
        EnemySheetInputs inputs,
        RoomEnemyGraphicsSetMembers set)
        => [.. EncounterLookUploads.Of(set)
            .Select(encounter => EncounterLookUploads.Steps(encounter, inputs))];

    // The staging table: the standard objects first, then each member's
    // tiles at its own offset.
    private static byte[] Table(
        EnemySheetInputs inputs,
        GraphicsSetCharacterLayout layout)
    {
        // The standard objects fill the table from byte 0; Span.CopyTo throws if they are longer
        // than the table.
        byte[] table = new byte[0x4000];
        inputs.StandardObjects.Span.CopyTo(table);
        foreach (GraphicsSetMemberCharacters member in layout.Members)
        {
            ReadOnlyMemory<byte> tiles = member.Member.TilesIn(inputs.Enemies);
            // A member whose installed tiles differ in length from its upload size stops the
            // build.
            if (tiles.Length != member.TileByteCount)
            {
                throw new InvalidDataException(
                    $"Graphics-set record {member.Member.Name} has no installed tiles for its upload.");
            }
            // For example, a StagingOffset of 0x2700 gives byte 0x3F00, so only the first 0x100
            // bytes of a 0x200-byte upload fit; a member starting at or past the end of the table
            // copies nothing.
            int offset = EnemyRegionTableByte + member.StagingOffset;
            int length = Math.Min(tiles.Length, table.Length - offset);
            if (length > 0)
            {
                tiles.Span[..length].CopyTo(table.AsSpan(offset));
            }
        }
        return table;
    }

    private static IEnumerable<FramePictures> Frames(
        EnemyTileSourceArtwork enemies,
        EnemyDefinitionId enemy,
        IReadOnlyList<EnemyFrameId> shown,
        GraphicsSetCharacterLayout layout,
        SetCharacters characters)
    {
        // Each composed frame is split into Mother Brain's halves where that applies, then drawn
        // from the enemy's tile base for that frame, with its drawings and the corpse-cell result
        // for it.
        foreach (ComposedFrame frame in Composed(enemies, shown).SelectMany(
            frame => WithSecondPictures(enemy, frame)))
        {
            yield return characters.Pictures(
                frame.Name,
                frame.Picture(layout.TileBaseOf(enemy, frame.Frame)),
                FrameDrawings.Of(frame.Frame),
                RottingCorpseCells.Shows(enemy, frame.Frame));
        }
    }

    // Mother Brain's body draws her far leg behind the rest of her: each of
    // her frames splits into the pieces in front, under the frame's own
    // name, and the pieces behind, under the body's second picture name for
    // that frame. Every other enemy's frame stays whole.
    private static IEnumerable<ComposedFrame> WithSecondPictures(
        EnemyDefinitionId enemy,
        ComposedFrame frame)
    {
        // Parts at BehindRoom depth go to the second picture and all others stay under the frame's
        // name. Both halves must hold something.
        if (enemy != EnemyDefinitionId.MotherBrainBody)
        {
            yield return frame;
            yield break;
        }
        EnemyExtendedDrawComponent[] near = PiecesWhere(frame.Pieces, part => part.Depth != ActorDepth.BehindRoom);
        EnemyExtendedDrawComponent[] far = PiecesWhere(frame.Pieces, part => part.Depth == ActorDepth.BehindRoom);
        if (near.Length == 0 || far.Length == 0)
        {
            throw new InvalidDataException(
                $"Mother Brain's body frame {frame.Frame} does not show both her near and her far leg.");
        }
        // The near half keeps the frame's own name; both halves keep the same Frame, so they are
        // drawn from the same tile base in Frames.
        yield return frame with
        {
            Pieces = near,
        };
        yield return frame with
        {
            Name = SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainBodyVisualDefinitions
                .SecondPictureName(frame.Frame),
            Pieces = far,
        };
    }

    /// <summary>
    /// Filters each piece's parts through kept while keeping the piece's offset, and drops any
    /// piece left with no parts, so an empty result means no part matched.
    /// </summary>
    private static EnemyExtendedDrawComponent[] PiecesWhere(
        ReadOnlyMemory<EnemyExtendedDrawComponent> pieces,
        Func<SpritePart, bool> kept) => [.. pieces.ToArray().Select(
            piece => piece with { Parts = EnemySpritemapParts.FromOwnedArray(piece.Parts.Where(kept).ToArray()) })
            .Where(piece => piece.Parts.Count > 0)];

    [StateGraph]
    private readonly partial record struct ComposedFrame(
        EnemyFrameId Frame,
        string Name,
        ReadOnlyMemory<EnemyExtendedDrawComponent> Pieces)
    {
        /// <summary>
        /// The frame as drawn from characters starting at <paramref name="tileBase"/>: every
        /// piece's parts, each moved by its piece's offset, in the order they are drawn.
        /// </summary>
        internal SpriteFrame Picture(int tileBase) => new(Name, [.. Pieces.ToArray().SelectMany(piece => piece.Parts.Select(part =>
            (part with { Offset = Offset16<ScreenPixels>.Of(part.Offset.X + piece.Offset.X, part.Offset.Y + piece.Offset.Y) })
                .ToFramePart(-tileBase, SpritePartFrames.StandardSizes)))]);
    }

    private static IEnumerable<ComposedFrame> Composed(
        EnemyTileSourceArtwork enemies,
        IReadOnlyList<EnemyFrameId> shown) => Composed(
        enemies.Spritemaps,
        enemies.ExtendedFrames,
        shown);

    /// <summary>
    /// Lays a listed object's shown frames out: each one's spritemap as a
    /// single piece, or the extended-sprite component list it is drawn
    /// through, and names it. Frames with nothing shown are dropped.
    /// </summary>
    private static IEnumerable<ComposedFrame> Composed(
        EnemySpritemapCatalog spritemaps,
        EnemyExtendedFrameCatalog extended,
        IReadOnlyList<EnemyFrameId> shown)
    {
        foreach (EnemyFrameId frame in shown)
        {
            // A plain spritemap takes precedence and becomes one piece at offset zero; the
            // extended catalogue is consulted only when the frame has no spritemap display.
            if (spritemaps.TryGetDisplay(frame, out EnemySpritemapParts parts))
            {
                yield return new(
                    frame,
                    EnemySheetDefinitions.FrameName(frame),
                    new EnemyExtendedDrawComponent[]
                    {
                        new(Offset16<ScreenPixels>.Zero, parts),
                    });
            }
            else if (extended.TryGetDisplay(frame, out ReadOnlyMemory<EnemyExtendedDrawComponent> pieces)
                && !pieces.IsEmpty)
            {
                yield return new(frame, EnemySheetDefinitions.FrameName(frame), pieces);
            }
        }
    }
}
