/*
 * Works out which sprite sheets the draw-only spawned objects get and gathers what each sheet is
 * cut from. Plans always lists one shared plan first, then one plan per drawn enemy with its own
 * spawned-object frames, then any own-character sheets. Sources takes one such plan and turns its
 * projectiles, effect-actor frames, encounter frames and arrival poses into pictures, colours and
 * shades. FrameNames lists the same frames' names in the same order without drawing anything, so
 * the two must keep building their sequences the same way. Spawned, EffectActorFrames,
 * EncounterFrames and InListedOrder fix that order.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Corpses;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>The sprite sheets the shared combined sprite-tile set is composed
/// from: the draw-only spawned objects, on their own pages and rows of the
/// same tiles the enemies' and bosses' patterns use.</summary>
internal static partial class SpawnedObjectSheetComposer
{
    /// <summary>What every page of the shared objects' tiles holds.</summary>
    private const int ProjectilePageCharacters = 256;
    /// <summary>
    /// The owner a sheet is filed under, and the character its projectile and object characters
    /// both start at.
    /// </summary>
    private sealed record OwnCharacterSheet(
        SpawnedObjectOwner Sheet,
        int FirstCharacter);

    /// <summary>The order the sheet draws the Ceres-elevator event's
    /// characters in.</summary>
    private static readonly IReadOnlyList<CeresElevatorArrivalPose> ArrivalPoseOrder =
        Ensure.EveryMemberOnce(CeresElevatorArrivalPoseKeys.ListedOrder, $"{nameof(CeresElevatorArrivalPoseKeys)}.{nameof(CeresElevatorArrivalPoseKeys.ListedOrder)}");

    /// <summary>The effect actors in the order the sheet draws them: their
    /// shared table's own.</summary>
    private static readonly IReadOnlyList<RoomEffectActorKind> EffectActorOrder =
        Ensure.EveryMemberOnce(RoomEffectActorSegment.Kinds, $"{nameof(RoomEffectActorSegment)}.{nameof(RoomEffectActorSegment.Kinds)}");

    /// <summary>The enemies whose draw-only objects sit on a sheet of their
    /// own, and the first character that sheet starts at.</summary>
    private static readonly Dictionary<EnemyDefinitionId, OwnCharacterSheet> OwnCharacterSheets = new()
    {
        [EnemyDefinitionId.MotherBrainTankGlass] = new(SpawnedObjectOwner.MotherBrainTankGlass, 64)
    };

    /// <summary>
    /// Builds the plan list from the enemies drawn in a set: the shared plan at index 0, with zero
    /// character offsets and palette row 0, then per-enemy and own-character plans. Each loop takes
    /// Distinct, so an enemy listed twice in drawn yields one entry. An empty drawn list still
    /// returns the shared plan, carrying the common spawners.
    /// </summary>
    internal static IReadOnlyList<SpawnedObjectSheetPlan> Plans(
        GraphicsSetCharacterLayout layout,
        IReadOnlyList<EnemyDefinitionId> drawn,
        Func<EnemyDefinitionId, int> rowOf,
        IReadOnlyList<CommonSpawnedObjects> common)
    {
        Ensure.NotNull(layout);
        Ensure.NotNull(drawn);
        Ensure.NotNull(rowOf);
        Ensure.NotNull(common);
        var shared = new SpawnedObjectSheetPlan(
            SpawnedObjectOwner.Shared, ProjectileCharacters: 0, ObjectCharacters: 0,
            Palette: 0, new List<EnemyDefinitionId>(), new List<EnemyDefinitionId>(), common, new List<SpawnedObjectOwner>());
        // Every distinct drawn enemy with no frames of its own in ByEnemy is recorded as also
        // owning the shared sheet.
        foreach (EnemyDefinitionId enemy in drawn.Where(enemy => !SpawnedObjectFrameDefinitions.ByEnemy.ContainsKey(enemy)).Distinct())
        {
            shared.AlsoOwnedBy.Add(SpawnedObjectOwner.Of(enemy));
        }
        // The shared plan goes in first, and the loops below keep filling its lists because the
        // plan holds those same list objects.
        var plans = new List<SpawnedObjectSheetPlan> { shared };
        // Enemies with encounter frames become spawners of the shared sheet, which is the only
        // sheet that gets encounter frames (see EncounterFrames).
        foreach (EnemyDefinitionId enemy in drawn.Where(EncounterFrameDefinitions.ByEnemy.ContainsKey).Distinct())
        {
            shared.Spawners.Add(enemy);
        }
        foreach (EnemyDefinitionId enemy in drawn.Where(SpawnedObjectFrameDefinitions.SharedByEnemy.ContainsKey).Distinct())
        {
            shared.SharedSpawners.Add(enemy);
        }
        foreach (EnemyDefinitionId enemy in drawn.Where(SpawnedObjectFrameDefinitions.ByEnemy.ContainsKey).Distinct())
        {
            // The enemy's tile base in the layout is where its object characters start. Its
            // projectile characters start at the same offset within a 256-character page: a tile
            // base of 320 gives ObjectCharacters 320 and ProjectileCharacters 64.
            int firstCharacter = layout.TileBaseOf(enemy);
            // A row pinned in SpawnRows wins over the row the caller's rowOf gives.
            int row = EnemySheetRowDefinitions.SpawnRows.TryGetValue(enemy, out int pinned) ? pinned : rowOf(enemy);
            plans.Add(new SpawnedObjectSheetPlan(
                SpawnedObjectOwner.Of(enemy),
                ProjectileCharacters: firstCharacter % ProjectilePageCharacters,
                ObjectCharacters: firstCharacter, Palette: row,
                new List<EnemyDefinitionId> { enemy },
                new List<EnemyDefinitionId>(),
                Array.Empty<CommonSpawnedObjects>(),
                new List<SpawnedObjectOwner>()));
        }
        // An own-character sheet is added only when BySheet has frames for that sheet. Both
        // character offsets are the table's first character, and the palette row is the enemy's
        // own row.
        foreach (EnemyDefinitionId enemy in drawn.Where(OwnCharacterSheets.ContainsKey).Distinct())
        {
            (SpawnedObjectOwner sheet, int firstCharacter) = OwnCharacterSheets[enemy];
            if (SpawnedObjectFrameDefinitions.BySheet.ContainsKey(sheet))
            {
                plans.Add(new SpawnedObjectSheetPlan(
                    sheet, firstCharacter, firstCharacter, rowOf(enemy),
                    new List<EnemyDefinitionId> { enemy },
                    new List<EnemyDefinitionId>(), Array.Empty<CommonSpawnedObjects>(), new List<SpawnedObjectOwner>()));
            }
        }
        return plans;
    }

    /// <summary>What one plan's sheet is cut from: its frames' pictures,
    /// their colours, and the shades the sheet's spawners bring.</summary>
    internal static SpawnedObjectSheetSource Sources(
        EnemyTileSourceArtwork enemies,
        SpawnedObjectSheetPlan plan,
        SetCharacters characters,
        EnemySheetShades shades,
        Func<EnemyDefinitionId, int> rowOf)
    {
        // The shared row shades start the row-shade list, so they come first and survive the
        // DistinctBy below over any later duplicates.
        Ensure.NotNull(enemies);
        Ensure.NotNull(plan);
        Ensure.NotNull(shades);
        Ensure.NotNull(rowOf);
        var shadeList = new List<SheetShade>();
        var rowShade = new List<SheetRowShade>(shades.Shared());
        // A spawner adds its own-row shades only when its row is this sheet's palette row. Its
        // fixed shades and fixed row shades are added whatever the row.
        foreach (EnemyDefinitionId enemy in plan.Spawners)
        {
            if (rowOf(enemy) == plan.Palette)
            {
                shadeList.AddRange(shades.OwnRow(enemy, plan.Palette));
            }
            (IReadOnlyList<SheetShade> fixedShade, IReadOnlyList<SheetRowShade> fixedRow) = shades.Fixed(enemy);
            shadeList.AddRange(fixedShade);
            rowShade.AddRange(fixedRow);
        }
        // Only the shared sheet also takes the shades its shared spawners and spawners bring, each
        // enemy once, and those of each common spawner's presence.
        if (plan.Owner == SpawnedObjectOwner.Shared)
        {
            foreach (EnemyDefinitionId enemy in plan.SharedSpawners.Concat(plan.Spawners).Distinct())
            {
                (IReadOnlyList<SheetShade> shared, IReadOnlyList<SheetRowShade> sharedRow) = shades.SpawnedBy(enemy);
                shadeList.AddRange(shared);
                rowShade.AddRange(sharedRow);
            }
            foreach (CommonSpawnedObjects spawner in plan.Common)
            {
                (IReadOnlyList<SheetShade> common, IReadOnlyList<SheetRowShade> commonRow) =
                    shades.Common(CommonSpawners.Named(spawner.Spawner).Presence.Shades);
                shadeList.AddRange(common);
                rowShade.AddRange(commonRow);
            }
        }
        // Every picture routine passes its drawings through here, so the tank-glass sheet's
        // override covers all four kinds of frame.
        FrameDrawings Drawing(FrameDrawings drawings) =>
            // The MOTHER BRAIN tank glass's own sheet draws its frames
            // without their drawings.
            plan.Owner.IsMotherBrainTankGlass ? FrameDrawings.None : drawings;
        // A projectile frame is placed at the plan's projectile characters, in its listed palette
        // row or row 0 when it has none.
        FramePictures SelfPicture(EnemyProjectileFrameId frame) => characters.Pictures(
            EnemySheetDefinitions.ProjectileFrameName(frame),
            EnemySpriteFrames.Frame(
                EnemyProjectileFrames.Parts(enemies.ProjectileSpritemaps, frame),
                plan.ProjectileCharacters,
                EnemyProjectilePaletteRowDefinitions.Rows.GetValueOrDefault(frame, 0)),
            Drawing(FrameDrawings.Of(frame)));
        // An effect-actor frame is placed at the object characters, in the one row all effect
        // actors showing it agree on (EffectActorRow throws otherwise).
        FramePictures EffectPicture(EnemyFrameId frame)
        {
            // A frame no installed composition holds cannot be drawn.
            EnemySpritemapParts parts = enemies.Spritemaps.TryGetDisplay(frame, out EnemySpritemapParts found)
                ? found
                : throw new InvalidDataException($"Room effect-actor frame {frame} has no installed composition.");
            return characters.Pictures(
                EnemySheetDefinitions.EffectActorFrameName(frame),
                EnemySpriteFrames.Frame(parts, plan.ObjectCharacters, EffectActorRow(frame)),
                Drawing(FrameDrawings.Of(frame)));
        }
        // An encounter frame takes the row of the enemy listed as drawing it, or 0. Frames in
        // DrawnInEncounterRow also get a draw row, which must be the same for every spawner on
        // this sheet that shows the frame.
        FramePictures EncounterPicture(EnemyFrameId frame) => characters.Pictures(
            EnemySheetDefinitions.EncounterFrameName(frame),
            EnemySpriteFrames.Frame(
                enemies.Spritemaps.TryGetDisplay(frame, out EnemySpritemapParts found)
                    ? found
                    : throw new InvalidDataException($"Encounter frame {frame} has no installed composition."),
                plan.ObjectCharacters,
                EncounterFrameDefinitions.DrawnInRowOf.TryGetValue(frame, out EnemyDefinitionId drawer)
                    ? rowOf(drawer)
                    : 0),
            Drawing(FrameDrawings.Of(frame)),
            showsCorpse: RottingCorpseCells.ShowsInEncounter(frame),
            drawRow: EncounterFrameDefinitions.DrawnInEncounterRow.Contains(frame)
                ? EncounterRow(frame, plan.Spawners, rowOf)
                : 0);
        // Arrival poses come from the projectile spritemaps at the projectile characters, always
        // in palette row 0 and with no drawings.
        FramePictures ArrivalPicture(CeresElevatorArrivalPose pose) => characters.Pictures(
            CeresElevatorArrivalPictures.SheetName(pose),
            EnemySpriteFrames.Frame(
                enemies.ProjectileSpritemaps.GetElevatorArrival(pose),
                plan.ProjectileCharacters, 0),
            Drawing(FrameDrawings.None));
        // Every frame the sheet's spawned objects show gets a character: the
        // projectiles, the effect actors' frames, the encounters' frames and
        // the Ceres-elevator event's arrival poses.
        SpawnedObjects spawned = Spawned(plan);
        // The concatenation order here (projectiles, effect-actor frames, encounter frames,
        // arrival poses) is the order FrameNames reports. Changing one without the other makes the
        // names and pictures disagree.
        FramePictures[] pictures = spawned.Projectiles
            .Select(SelfPicture)
            .Concat(EffectActorFrames(spawned.EffectActors).Select(EffectPicture))
            .Concat(EncounterFrames(plan.Spawners, plan.Owner == SpawnedObjectOwner.Shared).Select(EncounterPicture))
            .Concat(ElevatorArrivalPoses(plan).Select(ArrivalPicture))
            .ToArray();
        // Maps each frame name the shared spawners bring to the sharers showing it, so the
        // colourings can tell which sharer's frames each picture belongs to.
        SharedSpawnerFrames sharedSpawners = SharedSpawnersOf(plan);
        RgbColor[] colours = shades.WithFrameColourings(
            shades.FirstShownColours(plan.Spawners), pictures, plan.Palette, sharedSpawners);
        // Shades and row shades are deduplicated by Shade, keeping the first added. The change,
        // corpse and blank collections are keyed by ordinal name, and ToDictionary throws if two
        // pictures give the same name or corpse key.
        return new SpawnedObjectSheetSource(plan,
            new SpriteSheetSources(
                pictures.SelectMany(pictures => pictures.Sources).ToArray(),
                colours,
                ObjectSelectionCodec.GameplaySizes,
                PaletteRow: plan.Palette,
                Shades: shadeList
                    .DistinctBy(shade => shade.Shade)
                    .ToArray(),
                RowShades: rowShade
                    .DistinctBy(shade => shade.Shade)
                    .ToArray()),
            pictures
                .Where(pictures => pictures.Changes.Count > 0)
                .ToDictionary(pictures => pictures.Name, pictures => pictures.Changes, StringComparer.Ordinal),
            pictures
                .SelectMany(pictures => pictures.Corpses)
                .ToDictionary(corpse => corpse.Key, corpse => corpse.Value, StringComparer.Ordinal),
            pictures
                .SelectMany(pictures => pictures.Blank)
                .ToHashSet(StringComparer.Ordinal));
    }

    /// <summary>The names of the frames that get their own character on
    /// the sheet of this owner, in the order the sheet draws them.</summary>
    internal static IEnumerable<string> FrameNames(SpawnedObjectOwner owner, IEnumerable<EnemyDefinitionId> spawners, IEnumerable<EnemyDefinitionId> sharedSpawners, IReadOnlyList<CommonSpawnedObjects> common)
    {
        // The plan is built only so Spawned can be reused. Offsets and palette do not affect
        // names, so zeros serve.
        var plan = new SpawnedObjectSheetPlan(
            owner, ProjectileCharacters: 0, ObjectCharacters: 0,
            Palette: 0, spawners.ToList(), sharedSpawners.ToList(), common, new List<SpawnedObjectOwner>());
        SpawnedObjects all = Spawned(plan);
        // The sequence order matches Sources exactly. Arrival poses come from the common
        // parameter, just as Sources takes them from plan.Common.
        return all.Projectiles.Select(EnemySheetDefinitions.ProjectileFrameName)
            .Concat(EffectActorFrames(all.EffectActors).Select(EnemySheetDefinitions.EffectActorFrameName))
            .Concat(EncounterFrames(spawners, owner == SpawnedObjectOwner.Shared).Select(EnemySheetDefinitions.EncounterFrameName))
            .Concat(InListedOrder(common.SelectMany(spawner => spawner.ArrivalPoses), ArrivalPoseOrder).Select(CeresElevatorArrivalPictures.SheetName));
    }

    /// <summary>The arrival poses the plan's common spawners bring, in the
    /// order the sheet draws them in.</summary>
    private static IEnumerable<CeresElevatorArrivalPose> ElevatorArrivalPoses(SpawnedObjectSheetPlan plan) =>
        InListedOrder(plan.Common.SelectMany(spawner => spawner.ArrivalPoses), ArrivalPoseOrder);

    /// <summary>The members the items hold, in the list's order: the order
    /// the sheet draws them in.</summary>
    private static IEnumerable<T> InListedOrder<T>(IEnumerable<T> items, IReadOnlyList<T> order)
        where T : notnull
    {
        // Duplicates collapse, and items not in the order list are dropped. For example, items C,
        // A, C with order A, B, C yield A, C.
        var held = new HashSet<T>();
        foreach (T item in items)
        {
            held.Add(item);
        }
        return order.Where(held.Contains);
    }

    /// <summary>
    /// Only the shared sheet draws encounter frames. Each frame appears once, sorted by its
    /// encounter frame name in ordinal order.
    /// </summary>
    private static IEnumerable<EnemyFrameId> EncounterFrames(IEnumerable<EnemyDefinitionId> spawners, bool shared) =>
        !shared
            ? Array.Empty<EnemyFrameId>()
            : spawners.Where(EncounterFrameDefinitions.ByEnemy.ContainsKey)
                .SelectMany(enemy => EncounterFrameDefinitions.ByEnemy[enemy])
                .Distinct()
                .OrderBy(EnemySheetDefinitions.EncounterFrameName, StringComparer.Ordinal);

    /// <summary>The row the frame is drawn in: the one row of the sheet's
    /// encounters that show it.</summary>
    private static int EncounterRow(EnemyFrameId frame, IEnumerable<EnemyDefinitionId> spawners, Func<EnemyDefinitionId, int> rowOf)
    {
        // Collects the distinct rows of the spawners whose encounter frames include this frame.
        int[] rows = spawners
            .Where(enemy => EncounterFrameDefinitions.ByEnemy.TryGetValue(enemy, out IReadOnlyList<EnemyFrameId>? frames)
                && frames.Contains(frame))
            .Select(rowOf).Distinct().ToArray();
        // Exactly one row is accepted. Spawners in rows 2 and 2 give 2, while rows 2 and 3, or no
        // spawner at all, throw.
        return rows.Length != 1
            ? throw new InvalidDataException($"Encounter frame {frame} is drawn in {rows.Length} rows by the sheet's encounters, not one.")
            : rows[0];
    }

    /// <summary>All of an owner's spawned objects: the common spawners'
    /// and its own, or its enemies' and sharers' where it has no sheet of
    /// its own.</summary>
    private static SpawnedObjects Spawned(SpawnedObjectSheetPlan plan)
    {
        // A sheet with its own entry in BySheet uses only that entry and ignores its spawners.
        // Otherwise the spawners' own objects are joined with the shared spawners' objects. The
        // SharedByEnemy indexer needs every shared spawner present, which Plans guarantees by
        // filtering on ContainsKey.
        IEnumerable<SpawnedObjects> own = SpawnedObjectFrameDefinitions.BySheet.TryGetValue(plan.Owner, out SpawnedObjects? withOwn)
            ? new[] { withOwn }
            : plan.Spawners.Where(SpawnedObjectFrameDefinitions.ByEnemy.ContainsKey).Select(enemy => SpawnedObjectFrameDefinitions.ByEnemy[enemy])
                .Concat(plan.SharedSpawners.Select(enemy => SpawnedObjectFrameDefinitions.SharedByEnemy[enemy]));
        // The common spawners' objects are included on every sheet that carries them, which in
        // Plans is only the shared one.
        IEnumerable<SpawnedObjects> all = plan.Common.Select(common => common.Objects).Concat(own);
        var projectiles = new List<EnemyProjectileFrameId>();
        // Projectiles are deduplicated and sorted by frame name in ordinal order, so the result
        // does not depend on which source listed them first.
        projectiles.AddRange(all.SelectMany(spawned => spawned.Projectiles).Distinct().OrderBy(EnemySheetDefinitions.ProjectileFrameName, StringComparer.Ordinal));
        var effectActors = new List<RoomEffectActorKind>();
        // Effect actors keep the shared table's order rather than a name order.
        effectActors.AddRange(InListedOrder(all.SelectMany(spawned => spawned.EffectActors), EffectActorOrder));
        return new SpawnedObjects(projectiles, effectActors);
    }

    /// <summary>Which sharers show each frame name the sheet's shared
    /// spawners bring.</summary>
    private static SharedSpawnerFrames SharedSpawnersOf(SpawnedObjectSheetPlan plan)
    {
        var names = new Dictionary<string, List<EnemyDefinitionId>>(StringComparer.Ordinal);
        // Each shared spawner is taken once, and its names are made distinct, so an enemy appears
        // at most once in any name's list.
        foreach (EnemyDefinitionId enemy in plan.SharedSpawners.Distinct())
        {
            SpawnedObjects spawned = SpawnedObjectFrameDefinitions.SharedByEnemy[enemy];
            foreach (string name in spawned.Projectiles.Select(EnemySheetDefinitions.ProjectileFrameName)
                .Concat(EffectActorFrames(spawned.EffectActors).Select(EnemySheetDefinitions.EffectActorFrameName))
                .Distinct())
            {
                if (!names.TryGetValue(name, out List<EnemyDefinitionId>? enemies))
                {
                    enemies = new List<EnemyDefinitionId>();
                    names.Add(name, enemies);
                }
                enemies.Add(enemy);
            }
        }
        return new SharedSpawnerFrames(names);
    }

    /// <summary>The palette row of the effect actors whose animation
    /// shows the frame (<see cref="EffectActorPaletteRowDefinitions"/>);
    /// they must agree on one.</summary>
    private static int EffectActorRow(EnemyFrameId frame)
    {
        // Finds every effect-actor kind whose animation, started from that kind, shows this frame,
        // and maps each kind to its palette row, or 0 when it has none.
        int[] owners = RoomEffectActorSegment.Kinds
            .Where(kind => AnimationSegmentFrames.FramesOf<RoomEffectActorSegment, RoomEffectActorPicture, NoAnimationCue, AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused, AnimationShown<RoomEffectActorSegment, RoomEffectActorPicture>.Unpaused>(
                    RoomEffectActorAnimations.Segments, RoomEffectActorAnimations.StartingWith(kind))
                .Any(picture => picture.EnemyFrame == frame))
            .Select(kind => EffectActorPaletteRowDefinitions.Rows.GetValueOrDefault(kind, 0))
            .Distinct()
            .ToArray();
        // The kinds must agree on one row. Two kinds both in row 0 give 0. Kinds in rows 0 and 1,
        // or a frame no kind shows, throw.
        return owners.Length != 1
            ? throw new InvalidDataException($"Room effect-actor frame {frame} is drawn in {owners.Length} rows by the effect actors showing it, not one.")
            : owners[0];
    }

    /// <summary>Every concrete frame the effect actors show, leaving out
    /// the frames that draw nothing; each frame once, ordered by name.</summary>
    private static IEnumerable<EnemyFrameId> EffectActorFrames(IEnumerable<RoomEffectActorKind> kinds) =>
        kinds.SelectMany(kind => AnimationSegmentFrames.FramesOf<RoomEffectActorSegment, RoomEffectActorPicture, NoAnimationCue, AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused, AnimationShown<RoomEffectActorSegment, RoomEffectActorPicture>.Unpaused>(
                RoomEffectActorAnimations.Segments, RoomEffectActorAnimations.StartingWith(kind)))
            .Select(picture => picture.EnemyFrame)
            .OfType<EnemyFrameId>()
            .Where(frame => !CommonEnemyEmptyFrames.DrawsNothing(frame))
            .Distinct()
            .OrderBy(EnemySheetDefinitions.EffectActorFrameName, StringComparer.Ordinal);
}
