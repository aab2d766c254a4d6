/*
 * Works out which composed encounters a room's enemy graphics set shows, what looks each encounter
 * can take, and which character uploads produce each look. Of and ShownIn pick encounters through
 * the lookup tables at the end of the class. Looks and Steps both build on Authored, so a look's
 * index in Looks (found by IndexOf) matches its position in Steps. The loaded look always comes
 * first and uploads nothing. Each authored look holds a delegate that reads installed artwork and
 * returns first-character and byte pairs, throwing InvalidDataException when data it checks is
 * missing or too short.
 */
using System.Collections.Immutable;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.World.RoomStates;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Torizo;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Areas.Tourian;
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Escape.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EncounterLookUploads
{
    /// <summary>
    /// Encounters come from two sources: enemy definitions that ByEncounter maps, and unplaced
    /// artwork that ByArtwork maps. The result follows EncounterOrder, not record order. For
    /// example, records for Golden Torizo then Draygon yield DraygonEvirs, then GoldenTorizo. A set
    /// with no mapped records gives an empty list.
    /// </summary>
    internal static IReadOnlyList<ComposedEncounter> Of(RoomEnemyGraphicsSetMembers set)
    {
        Ensure.NotNull(set);

        // Materialised once because both queries below enumerate the records.
        var records = set.Records.ToArray();
        // OfType drops null entries before the lookup. A statue definition expands to both statue
        // encounters through SelectMany.
        IEnumerable<ComposedEncounter> placed = records
            .Select(static (RoomEnemyGraphicsSetMember record) => record.DefinitionId)
            .OfType<EnemyDefinitionId>()
            .Where(ByEncounter.ContainsKey)
            .SelectMany(static (EnemyDefinitionId enemy) => ByEncounter[enemy]);
        IEnumerable<ComposedEncounter> artwork = records
            .Select(static (RoomEnemyGraphicsSetMember record) => record.Unplaced)
            .OfType<UnplacedEnemyArtwork>()
            .Where(ByArtwork.ContainsKey)
            .Select(static (UnplacedEnemyArtwork unplaced) => ByArtwork[unplaced]);

        // The set collapses an encounter reached through several records to one entry; order is
        // restored from EncounterOrder below.
        HashSet<ComposedEncounter> shown = [.. placed.Concat(artwork)];

        return [.. EncounterOrder.Where(shown.Contains)];
    }

    /// <summary>
    /// Returns true as soon as any placement maps to the encounter, and false for an empty
    /// population. Unlike Of, the elevator door is reached here through a placed CeresDoor
    /// definition.
    /// </summary>
    internal static bool ShownIn(ComposedEncounter encounter, RoomStateSettings state)
    {
        Ensure.NotNull(state);

        foreach (RoomEnemyPlacement placed in state.EnemyPopulation.Placements.Span)
        {
            if (ByEncounter.TryGetValue(placed.DefinitionId, out ComposedEncounter[]? encounters) && encounters.Contains(encounter))
            {
                return true;
            }

            // Checked separately because ShownByArtworkLook maps one definition to one encounter,
            // while ByEncounter maps to arrays.
            if (ShownByArtworkLook.TryGetValue(placed.DefinitionId, out ComposedEncounter shownAs) && shownAs == encounter)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns null for DraygonEvirs and MotherBrain, which have no single artwork. The statues
    /// resolve through StatueEyes to the Tourian eye definitions. Any value outside the listed
    /// members throws.
    /// </summary>
    internal static EncounterArtwork? ShownAs(ComposedEncounter encounter) => encounter switch
    {
        ComposedEncounter.DraygonEvirs
            or ComposedEncounter.MotherBrain => null,
        ComposedEncounter.Gunship => EncounterArtwork.Gunship,
        ComposedEncounter.Crocomire => EncounterArtwork.Crocomire,
        ComposedEncounter.BombTorizo => EncounterArtwork.BombTorizo,
        ComposedEncounter.GoldenTorizo => EncounterArtwork.GoldenTorizo,
        ComposedEncounter.CeresEscape => EncounterArtwork.CeresEscape,
        ComposedEncounter.CeresElevatorDoor => EncounterArtwork.CeresElevatorDoor,
        ComposedEncounter.RidleyStatue
            or ComposedEncounter.PhantoonStatue =>
            TourianSpriteStatueEyeLookDefinitions.Encounters[StatueEyes[encounter]],
        _ => throw new InvalidDataException($"Undefined {nameof(ComposedEncounter)} {encounter}."),
    };

    /// <summary>
    /// Index 0 is always the loaded look, followed by the authored looks in Authored order. No
    /// Copies delegate runs here, so listing looks needs no installed artwork.
    /// </summary>
    internal static IReadOnlyList<ComposedLook> Looks(ComposedEncounter encounter) =>
        [ComposedLook.Loaded(encounter), .. Authored(encounter).Select(static look => look.Look)];

    /// <summary>
    /// Each arm pairs a look with a delegate that builds its uploads. Bomb and Golden Torizo yield
    /// one look per entry in their definition lists, Mother Brain yields one per MotherBrainLooks
    /// entry, and the statues yield one per statue picture.
    /// </summary>
    private static IReadOnlyList<AuthoredLook> Authored(ComposedEncounter encounter) => encounter switch
    {
        ComposedEncounter.DraygonEvirs => [new(DraygonEvirsLook,
            static installed => [new EncounterArtworkUpload(208,
                Whole(installed.EnemyTiles.TilesOf(EnemyDefinitionId.Evir), 1536, "the Evir tiles"))])],
        ComposedEncounter.Gunship => [new(ComposedLook.Of(encounter, GunshipTakeoffDefinitions.TakeoffLook), static installed =>
        {
            // Each gunship page is 1024 bytes, which is 32 characters at the 32 bytes per
            // character that Warning also assumes. So pages sit back to back: page 0 at 352, page
            // 1 at 384.
            return [.. Enumerable.Range(0, GunshipLiftoffTransferDefinitions.Frames.Length)
                .Select(page => new EncounterArtworkUpload(352 + (page * 32),
                    Whole(installed.Resolve(GunshipLiftoffTransferDefinitions.Frames[page].Asset), 1024,
                        $"{GunshipLiftoffTransferDefinitions.Frames[page].Asset}")))];
        })],
        ComposedEncounter.Crocomire => [new(ComposedLook.Of(encounter, CrocomireSkeletonLookDefinitions.SkeletonLook), static installed =>
        {
            // Six chunks of 512 bytes, 16 characters each, placed by SkeletonFirstCharacter. A
            // missing skeleton throws inside the delegate, that is, when Steps runs it.
            return [.. Enumerable.Range(0, 6)
                .Select(chunk => new EncounterArtworkUpload(SkeletonFirstCharacter(chunk),
                    Whole((installed.BossTiles.CrocomireSkeleton
                        ?? throw new InvalidDataException("Installed Crocomire artwork is missing its skeleton characters.")).Chunk(chunk),
                        512, $"Crocomire skeleton chunk {chunk}")))];
        })],
        ComposedEncounter.BombTorizo => [.. TorizoLookUploadDefinitions.BombEncounterLooks.Select(look =>
            new AuthoredLook(ComposedLook.Of(encounter, TorizoArtworkLooks.Of(look, EncounterArtwork.BombTorizo)),
                installed => Torizo(look, installed)))],
        ComposedEncounter.GoldenTorizo => [.. TorizoLookUploadDefinitions.GoldenSequence.Select(look =>
            new AuthoredLook(ComposedLook.Of(encounter, TorizoArtworkLooks.Of(look, EncounterArtwork.GoldenTorizo)),
                installed => Torizo(look, installed)))],
        ComposedEncounter.CeresEscape => [new(ComposedLook.Of(encounter, CeresEscapeWarningLookDefinitions.WarningLook), static installed =>
        {
            // Both timer pages, then the five warning pages.
            return [.. TimerPages.Select(page => Timer(page, installed)),
                .. Enumerable.Range(0, 5).Select(page => Warning(page, installed))];
        })],
        ComposedEncounter.CeresElevatorDoor => [new(ComposedLook.Of(encounter, CeresElevatorDoorLookDefinitions.OverlayLook),
            static installed => [new EncounterArtworkUpload(256,
                Whole((installed.AreaTiles.CeresDoor
                    ?? throw new InvalidDataException("Installed area artwork has no Ceres door visuals.")).Characters,
                    1024, "the Ceres door characters"))])],
        ComposedEncounter.MotherBrain => [.. MotherBrainLooks.Select(look =>
            new AuthoredLook(look.Look, installed => MotherBrainPages(look.Sheet, installed)))],
        ComposedEncounter.RidleyStatue
            or ComposedEncounter.PhantoonStatue => [.. StatueEyeLooks(StatueEyes[encounter])],
        _ => throw new InvalidDataException($"Undefined {nameof(ComposedEncounter)} {encounter}."),
    };

    /// <summary>
    /// One look per Tourian statue picture, named from LookNames. Every picture uploads at the
    /// statue's fixed first character, 290 for Ridley and 384 for Phantoon.
    /// </summary>
    private static IEnumerable<AuthoredLook> StatueEyeLooks(TourianSpriteStatue statue) =>
        RoomFxBlockAnimationPictures.TourianStatuePictures.Select(picture => new AuthoredLook(
            new ComposedLook(StatueEyeEncounter(statue), TourianSpriteStatueEyeLookDefinitions.LookNames[picture]),
            installed => [new EncounterArtworkUpload(StatueEyesFirstCharacter[statue],
                RoomFxBlockAnimationPictures.TourianStatuePicture(installed.AnimatedTiles, StatueOf[statue], picture))]));

    /// <summary>
    /// Reverse lookup of StatueEyes. Single throws unless exactly one encounter maps to the statue,
    /// so that table must stay one-to-one.
    /// </summary>
    private static ComposedEncounter StatueEyeEncounter(TourianSpriteStatue statue) => StatueEyes
        .Single(entry => entry.Value == statue).Key;

    /// <summary>
    /// Returns 0 for the loaded look. The pattern binds index only when List.IndexOf found the
    /// look, since it returns -1 otherwise. A look of another encounter throws before any search.
    /// </summary>
    internal static int IndexOf(ComposedEncounter encounter, ComposedLook look) =>
        look.Encounter == encounter
            && Looks(encounter).ToList().IndexOf(look) is >= 0 and int index
            ? index
            : throw new InvalidDataException($"{encounter} has no look {look}.");

    /// <summary>
    /// Steps follow the same order as Looks, so IndexOf positions apply here. The collection
    /// expression runs every Copies delegate now, so missing or short installed artwork throws from
    /// this call.
    /// </summary>
    internal static EncounterLookSteps Steps(ComposedEncounter encounter, IInstalledEncounterArtwork installed)
    {
        Ensure.NotNull(installed);

        return new EncounterLookSteps(encounter,
        [
            new EncounterLookStep(ComposedLook.Loaded(encounter), []),
            .. Authored(encounter).Select(look => new EncounterLookStep(look.Look, look.Copies(installed))),
        ]);
    }

    /// <summary>
    /// Each upload reads ByteCount bytes at the definition's page and page byte. Whole then demands
    /// at least that many bytes back.
    /// </summary>
    private static EncounterArtworkUpload[] Torizo(TorizoArtworkLook look, IInstalledBossSpriteCharacterArtwork installed)
    {
        TorizoSwapArtwork artwork = installed.BossTiles.TorizoSwaps;

        return [.. TorizoLookUploadDefinitions.Uploads[look].Select(upload =>
            new EncounterArtworkUpload(upload.FirstCharacter,
                Whole(artwork.Characters(upload.Page, upload.PageByte, upload.ByteCount), upload.ByteCount, $"Torizo artwork look {look}")))];
    }

    /// <summary>
    /// The first character and byte count come from the transfer tables, keyed by the same page as
    /// the resolved asset.
    /// </summary>
    private static EncounterArtworkUpload Timer(EscapeTimerTilePage page, IInstalledArtworkContent installed) =>
        new(EscapeTimerTilePageTransfers.FirstCharacterOf(page),
            Whole(installed.Resolve(EscapeTimerTilePages.AssetOf(page)), EscapeTimerTilePageTransfers.ByteCountOf(page), $"escape timer page {page}"));

    /// <summary>
    /// Warning text goes to fixed characters starting at 386. A page whose byte range cannot be
    /// resolved throws rather than uploading less.
    /// </summary>
    private static EncounterArtworkUpload Warning(int page, IInstalledAreaSpriteCharacterArtwork installed)
    {
        const int Base = 386;
        // Byte offsets convert to characters at 32 bytes each; for example, offset 64 lands on 386
        // + 2 = 388.
        int character = Base + CeresWarningTextPages.ByteOffset(page) / 32;

        return installed.AreaTiles.CeresEscapeTiles.TryResolve(CeresEscapeTileArtworkDefinitions.WarningText,
                    CeresWarningTextPages.ByteOffset(page), CeresWarningTextPages.ByteCount(page), out ReadOnlyMemory<byte> data)
                ? new EncounterArtworkUpload(character, data)
                : throw new InvalidDataException($"Installed Ceres escape warning text has no characters for warning page {page}.");
    }

    /// <summary>
    /// Chooses the upload layout by sheet. Any sheet outside the listed cases throws.
    /// </summary>
    private static IReadOnlyList<EncounterArtworkUpload> MotherBrainPages(MotherBrainSpriteSheet sheet, IInstalledEncounterArtwork installed)
    {
        switch (sheet)
        {
            // Six pages of 448 bytes (14 characters each), each sliced from its own offset in the
            // corpse atlas.
            case MotherBrainSpriteSheet.Corpse:
            {
                RoomCharacterAtlas corpse = installed.BossTiles.MotherBrainCorpse;

                return [.. Enumerable.Range(0, 6).Select(page => new EncounterArtworkUpload(MotherBrainCorpseSheet.PageFirstCharacter(page),
                    corpse.Characters.Slice(MotherBrainCorpseSheet.PageOffset(page), 448)))];
            }
            // Uses the same two timer pages as the Ceres escape, via TimerPages.
            case MotherBrainSpriteSheet.EscapeTimer:
            {
                return [.. TimerPages.Select(page => Timer(page, installed))];
            }
            // Five text pages, each with its own offset, length and first character from
            // EscapeTextPages.
            case MotherBrainSpriteSheet.EscapeText:
            {
                RoomCharacterAtlas text = installed.BossTiles.MotherBrainEscapeText;

                return [.. Enumerable.Range(0, 5).Select(page => new EncounterArtworkUpload(EscapeTextPages.PageFirstCharacter(page),
                    text.Characters.Slice(EscapeTextPages.PageOffset(page), EscapeTextPages.PageByteCount(page))))];
            }
            // The four special sheets share one layout. Pages of a fixed PageByteCount sit back to
            // back, so page n starts at n times PageByteCount. The Attack sheet serves both the
            // Attack and AttackAgain looks, so those two give the same uploads.
            case MotherBrainSpriteSheet.Legs:
            case MotherBrainSpriteSheet.BabyMetroid:
            case MotherBrainSpriteSheet.Attack:
            case MotherBrainSpriteSheet.ExplodedDoor:
            {
                // Single throws unless All holds exactly one definition for the sheet.
                MotherBrainSpecialSpriteSheetDefinition definition = MotherBrainSpecialSpriteSheetDefinitions.All
                    .Single(special => special.Sheet == sheet);

                MotherBrainSpecialSpriteArtworkCatalog artwork = installed.BossTiles.MotherBrainSpecialSprites;

                return [.. Enumerable.Range(0, definition.PageCount)
                    .Select(page => new EncounterArtworkUpload(MotherBrainSpecialSprites.PageFirstCharacter(definition, page),
                        artwork.Get(definition.Sheet).Characters.Slice(page * MotherBrainSpecialSpriteSheetDefinition.PageByteCount,
                        MotherBrainSpecialSpriteSheetDefinition.PageByteCount)))];
            }
            default:
                throw new InvalidDataException($"Undefined {nameof(MotherBrainSpriteSheet)} {sheet}.");
        }
    }

    /// <summary>
    /// Trims to exactly byteCount, so a longer source is cut. For example, 2048 bytes with a count
    /// of 1536 keeps the first 1536. A shorter source throws and reports both lengths.
    /// </summary>
    private static ReadOnlyMemory<byte> Whole(ReadOnlyMemory<byte> characters, int byteCount, string what) =>
        characters.Length >= byteCount
            ? characters[..byteCount]
            : throw new InvalidDataException($"Installed {what} hold {characters.Length} bytes; the cartridge copies {byteCount}.");

    /// <summary>
    /// Chunks 0 to 3 start at 352, 368, 384 and 400. Chunks 4 and 5 skip ahead to 480 and 496. Each
    /// step of 16 characters matches a 512-byte chunk.
    /// </summary>
    private static int SkeletonFirstCharacter(int chunk) => chunk < 4 ? 352 + (chunk * 16) : 480 + ((chunk - 4) * 16);

    /// <summary>
    /// Fixes the order of Of's result.
    /// </summary>
    private static readonly IReadOnlyList<ComposedEncounter> EncounterOrder = Ensure.EveryMemberOnce<ComposedEncounter>(
    [
        ComposedEncounter.DraygonEvirs,
        ComposedEncounter.Gunship,
        ComposedEncounter.Crocomire,
        ComposedEncounter.BombTorizo,
        ComposedEncounter.GoldenTorizo,
        ComposedEncounter.CeresEscape,
        ComposedEncounter.CeresElevatorDoor,
        ComposedEncounter.MotherBrain,
        ComposedEncounter.RidleyStatue,
        ComposedEncounter.PhantoonStatue,
    ]);

    /// <summary>
    /// Timer upload order, shared by the Ceres escape and the Mother Brain escape timer sheet.
    /// </summary>
    private static readonly IReadOnlyList<EscapeTimerTilePage> TimerPages = Ensure.EveryMemberOnce<EscapeTimerTilePage>(
    [
        EscapeTimerTilePage.First,
        EscapeTimerTilePage.Second,
    ]);

    /// <summary>
    /// One definition may stand for several encounters, as TourianStatue does. CeresElevatorDoor is
    /// absent here and is reached through ByArtwork and ShownByArtworkLook instead.
    /// </summary>
    private static readonly Dictionary<EnemyDefinitionId, ComposedEncounter[]> ByEncounter = new()
    {
        [EnemyDefinitionId.Draygon] = [ComposedEncounter.DraygonEvirs],
        [EnemyDefinitionId.Gunship] = [ComposedEncounter.Gunship],
        [EnemyDefinitionId.Crocomire] = [ComposedEncounter.Crocomire],
        [EnemyDefinitionId.BombTorizo] = [ComposedEncounter.BombTorizo],
        [EnemyDefinitionId.GoldenTorizo] = [ComposedEncounter.GoldenTorizo],
        [EnemyDefinitionId.RidleyCeres] = [ComposedEncounter.CeresEscape],
        [EnemyDefinitionId.MotherBrain] = [ComposedEncounter.MotherBrain],
        [EnemyDefinitionId.TourianStatue] = [ComposedEncounter.RidleyStatue, ComposedEncounter.PhantoonStatue],
    };

    /// <summary>
    /// Read by ShownAs and Authored, and in reverse by StatueEyeEncounter.
    /// </summary>
    private static readonly Dictionary<ComposedEncounter, TourianSpriteStatue> StatueEyes = new()
    {
        [ComposedEncounter.RidleyStatue] = TourianSpriteStatue.Ridley,
        [ComposedEncounter.PhantoonStatue] = TourianSpriteStatue.Phantoon,
    };

    private static readonly Dictionary<TourianSpriteStatue, TourianStatue> StatueOf = new()
    {
        [TourianSpriteStatue.Ridley] = TourianStatue.Ridley,
        [TourianSpriteStatue.Phantoon] = TourianStatue.Phantoon,
    };

    /// <summary>
    /// Fixed first characters for each statue's eye pictures, used by every picture of that statue.
    /// </summary>
    private static readonly Dictionary<TourianSpriteStatue, int> StatueEyesFirstCharacter = new()
    {
        [TourianSpriteStatue.Ridley] = 290,
        [TourianSpriteStatue.Phantoon] = 384,
    };

    internal static ComposedLook DraygonEvirsLook { get; } = new(ComposedEncounter.DraygonEvirs, "Evirs");

    internal static ComposedLook MotherBrainLegsLook { get; } = new(ComposedEncounter.MotherBrain, "Legs");

    internal static ComposedLook MotherBrainAttackLook { get; } = new(ComposedEncounter.MotherBrain, "Attack");

    internal static ComposedLook MotherBrainBabyLook { get; } = new(ComposedEncounter.MotherBrain, "Baby");

    internal static ComposedLook MotherBrainAttackAgainLook { get; } = new(ComposedEncounter.MotherBrain, "AttackAgain");

    internal static ComposedLook MotherBrainCorpseLook { get; } = new(ComposedEncounter.MotherBrain, "Corpse");

    internal static ComposedLook MotherBrainEscapeTimerLook { get; } = new(ComposedEncounter.MotherBrain, "EscapeTimer");

    internal static ComposedLook MotherBrainEscapeTextLook { get; } = new(ComposedEncounter.MotherBrain, "EscapeText");

    internal static ComposedLook MotherBrainExplodedDoorLook { get; } = new(ComposedEncounter.MotherBrain, "ExplodedDoor");

    /// <summary>
    /// Entry order sets Mother Brain look indices 1 to 8 after the loaded look. This field must
    /// stay below the look properties it reads, since static initialisers run in textual order.
    /// </summary>
    private static readonly MotherBrainLook[] MotherBrainLooks =
    [
        new(MotherBrainLegsLook, MotherBrainSpriteSheet.Legs),
        new(MotherBrainAttackLook, MotherBrainSpriteSheet.Attack),
        new(MotherBrainBabyLook, MotherBrainSpriteSheet.BabyMetroid),
        new(MotherBrainAttackAgainLook, MotherBrainSpriteSheet.Attack),
        new(MotherBrainCorpseLook, MotherBrainSpriteSheet.Corpse),
        new(MotherBrainEscapeTimerLook, MotherBrainSpriteSheet.EscapeTimer),
        new(MotherBrainEscapeTextLook, MotherBrainSpriteSheet.EscapeText),
        new(MotherBrainExplodedDoorLook, MotherBrainSpriteSheet.ExplodedDoor),
    ];

    /// <summary>
    /// Unplaced artwork that marks an encounter in Of without an enemy definition.
    /// </summary>
    private static readonly Dictionary<UnplacedEnemyArtwork, ComposedEncounter> ByArtwork = new()
    {
        [UnplacedEnemyArtwork.CeresDoors] = ComposedEncounter.CeresElevatorDoor,
    };

    /// <summary>
    /// Used only by ShownIn, for placed definitions whose artwork shows an encounter.
    /// </summary>
    private static readonly Dictionary<EnemyDefinitionId, ComposedEncounter> ShownByArtworkLook = new()
    {
        [EnemyDefinitionId.CeresDoor] = ComposedEncounter.CeresElevatorDoor,
    };

    /// <summary>
    /// Copies builds the uploads for Look from installed artwork. Looks ignores it, and Steps
    /// invokes it once per call.
    /// </summary>
    private readonly record struct AuthoredLook(ComposedLook Look, Func<IInstalledEncounterArtwork, IReadOnlyList<EncounterArtworkUpload>> Copies);

    /// <summary>
    /// Sheet picks the upload layout in MotherBrainPages; several looks may share one sheet.
    /// </summary>
    private readonly record struct MotherBrainLook(ComposedLook Look, MotherBrainSpriteSheet Sheet);
}
