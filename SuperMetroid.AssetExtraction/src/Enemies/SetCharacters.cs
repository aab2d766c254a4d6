/*
 * Builds, for one sprite frame, every picture it can show as each encounter's look uploads change
 * the gameplay object character table. The constructor snapshots the table after every look step
 * of every encounter. Pictures finds the 32-byte characters the frame reads and compares their
 * bytes across looks to find the encounters that truly change the frame. It then names one picture
 * for each combination of those encounters' looks. Page and Characters rebuild the table for a
 * combination from a copy of the loaded table, and cache the bytes and the page by the chosen
 * looks.
 */
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Corpses;
using static SuperMetroid.AssetExtraction.Installation.EnemySheetFiles;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

internal sealed partial class SetCharacters
{
    /// <summary>The order a picture's looks are named in: the encounters' own listed order.</summary>
    private static readonly WrittenOrder<EncounterArtwork> EncounterOrder = new(Ensure.EveryMemberOnce(EncounterArtworkKeys.ListedOrder));

    /// <summary>
    /// Every upload in this class is applied to a copy of this table. Characters returns it as is
    /// when every look in a combination is loaded.
    /// </summary>
    private readonly byte[] table;
    private readonly IReadOnlyList<RottingCorpseCells> corpses;

    internal IReadOnlyList<EncounterLookSteps> Encounters { get; }
    /// <summary>
    /// For each encounter, the table as it stands after each look step, with the steps' uploads
    /// applied cumulatively in listed order.
    /// </summary>
    private readonly Dictionary<ComposedEncounter, Dictionary<ComposedLook, byte[]>> afterLook = [];
    private readonly Dictionary<EncounterLookCombination, SpriteArtwork> pages = [];
    /// <summary>
    /// Both caches are keyed only by the chosen looks, so combinations with equal looks share one
    /// table and one page.
    /// </summary>
    private readonly Dictionary<EncounterLookCombination, byte[]> lookTables = [];

    internal SetCharacters(byte[] table, IReadOnlyList<EncounterLookSteps> Encounters, IReadOnlyList<RottingCorpseCells> corpses)
    {
        this.table = Ensure.NotNull(table);
        this.Encounters = Ensure.NotNull(Encounters);
        this.corpses = Ensure.NotNull(corpses);

        foreach (EncounterLookSteps encounter in Encounters)
        {
            // Each encounter starts from the loaded table, so one encounter's uploads never show
            // in another's snapshots.
            byte[] working = [.. table];
            Dictionary<ComposedLook, byte[]> afterLook = [];
            foreach (EncounterLookStep step in encounter.InOrder)
            {
                foreach (EncounterArtworkUpload copy in step.Copies)
                {
                    copy.ApplyTo(working);
                }
                // A separate copy is stored for each look because working keeps changing in later
                // steps. A look listed twice in one encounter makes Add throw.
                afterLook.Add(step.Look, [.. working]);
            }
            this.afterLook.Add(encounter.Encounter, afterLook);
        }
        Loaded = ObjCharacterPage.Create(new SpriteArtworkId(SpriteArtworkKind.GameplayObjects), table);
    }

    private SpriteArtwork Loaded { get; }
    internal FramePictures Pictures(string name, SpriteFrame frame, FrameDrawings drawings, bool showsCorpse = false, int drawRow = 0)
    {
        ArgumentException.ThrowIfNullOrEmpty(name);
        Ensure.NotNull(frame);
        Ensure.NotNull(drawings);
        RottingCorpseCells? corpse = showsCorpse ? CorpseRowPictures.CorpseOf(name, frame, this.corpses) : null;
        // Byte offsets of every character the frame's parts draw, without duplicates and in
        // ascending order. Shown, Writes and ShowsNothing all work on this list.
        int[] read = [.. frame.Parts.SelectMany(Read).Distinct().Order()];
        List<FrameLookPart> parts = [];
        foreach (EncounterLookSteps encounter in Encounters)
        {
            FrameDrawnLooks? drawn = drawings.For(encounter.Encounter);
            if (drawn is null)
            {
                continue;
            }
            // A frame whose artwork belongs to one look is pictured only when that look is loaded
            // or its uploads overlap a character the frame reads. Otherwise the whole frame is
            // returned as skipped, with no pictures and no look changes.
            if (drawn.ArtworkOfLook)
            {
                if (drawn.Looks is [ComposedLook own])
                {
                    if (!own.IsLoaded && !Writes(encounter.CopiesOf(own), read))
                    {
                        return new FramePictures(name, [], [], [name]);
                    }
                }
                else
                {
                    throw new InvalidDataException($"Frame {name}'s artwork is its {encounter.Encounter} look's own, yet it is drawn in {drawn.Looks.Count} looks.");
                }
            }
            // Looks are distinct only if the bytes of the read characters differ, so looks that
            // change only other characters fold together. Every drawn look must be one of the
            // encounter's steps, or the lookup throws.
            ComposedLook[] pictures = [.. drawn.Looks.DistinctBy(look => Shown(afterLook[encounter.Encounter][look], read))];
            if (pictures.Length == 1)
            {
                // DistinctBy keeps the first of each group, so drawn.Looks[0] is the one picture.
                // A part with no artwork adds nothing to picture names.
                parts.Add(new FrameLookPart(encounter, [drawn.Looks[0]], null));
            }
            else if (EncounterLookUploads.ShownAs(encounter.Encounter) is EncounterArtwork artwork)
            {
                // All drawn looks are kept, not just the distinct ones, so each look gets its own
                // named picture.
                parts.Add(new FrameLookPart(encounter, drawn.Looks, artwork));
            }
            else
            {
                throw new InvalidDataException($"Frame {name} shows {pictures.Length} pictures in the looks of {encounter.Encounter}, whose looks gameplay never shows.");
            }
        }
        FrameLookChange[] looks = [.. parts.Select(part => part.ShownAs is EncounterArtwork artwork
            ? new FrameLookChange(artwork, [.. part.Looks.Select(look => look.Name)])
            : null).OfType<FrameLookChange>().OrderBy(change => EncounterOrder.PlaceOf(change.Encounter))];
        List<SheetFrameSource> written = [];
        List<string> skipped = [];
        Dictionary<string, CorpsePicturePlacement> corpses = new(StringComparer.Ordinal);
        // A combination picks one look from each part. Its name lists only the looks of parts with
        // artwork, in encounter order.
        foreach (PartLook[] combination in Combinations(parts))
        {
            string picture = EncounterLook.PictureName(name, [.. combination.Select(choice => choice.Part.ShownAs is EncounterArtwork art ? (EncounterLook?)new EncounterLook(art, choice.Look.Name) : null).OfType<EncounterLook>().OrderBy(look => EncounterOrder.PlaceOf(look.Encounter))]);
            // This also skips a frame that reads no character at all, since All over an empty list
            // is true.
            if (ShowsNothing(Characters(combination), read))
            {
                skipped.Add(picture);
            }
            else
            {
                written.Add(new SheetFrameSource(picture, frame, Page(combination), DrawRow: drawRow));
                if (corpse is not null)
                {
                    // Add throws if two combinations produce the same picture name.
                    corpses.Add(picture, CorpseRowPictures.PlacementOf(picture, frame, corpse));
                }
            }
        }
        return new FramePictures(name, written, looks, skipped) { Corpses = corpses };
    }

    private static IEnumerable<PartLook[]> Combinations(IReadOnlyList<FrameLookPart> parts)
    {
        // Starting from one empty combination means no parts yield a single empty combination.
        // Parts with 2 and 3 looks yield 6.
        IEnumerable<PartLook[]> combinations = [[]];
        foreach (FrameLookPart part in parts)
        {
            List<PartLook[]> grown = [];
            grown.AddRange(combinations.SelectMany(earlier => part.Looks.Select<ComposedLook, PartLook[]>(look => [.. earlier, new PartLook(part, look)])));
            combinations = grown;
        }
        return combinations;
    }

    private static bool Writes(IReadOnlyList<EncounterArtworkUpload> copies, int[] read) => copies.Any(upload =>
    {
        // An upload at 0x400 with 64 bytes ends at 0x440, so it overlaps the characters at 0x400
        // and 0x420 but not 0x440.
        int end = upload.FirstByte + upload.Characters.Length;
        return read.Any(character => character < end && character + 32 > upload.FirstByte);
    });

    private static bool ShowsNothing(byte[] characters, int[] read) => read.All(character => characters.AsSpan(character, 32).IndexOfAnyExcept((byte)0) < 0);

    internal SpriteArtwork Page(PartLook[] combination)
    {
        EncounterLookCombination key = new([.. combination.Select(choice => choice.Look)]);
        if (pages.TryGetValue(key, out SpriteArtwork? artwork))
        {
            return artwork;
        }
        byte[] looked = Characters(combination);
        // This is a reference comparison. Characters returns the loaded table itself only when
        // every look is loaded (an empty combination included), and then Loaded is reused instead
        // of building a new page.
        artwork = looked == table ? Loaded : ObjCharacterPage.Create(new SpriteArtworkId(SpriteArtworkKind.GameplayObjects), looked);
        pages.Add(key, artwork);
        return artwork;
    }

    private byte[] Characters(PartLook[] combination)
    {
        if (combination.All(choice => choice.Look.IsLoaded))
        {
            return table;
        }
        EncounterLookCombination key = new([.. combination.Select(choice => choice.Look)]);
        if (lookTables.TryGetValue(key, out byte[]? characters))
        {
            return characters;
        }
        characters = [.. table];
        foreach (PartLook choice in combination)
        {
            // Uploads go in part order onto one copy, so a later part's upload lands last where
            // ranges overlap.
            foreach (EncounterArtworkUpload copy in choice.Part.Encounter.CopiesThrough(choice.Look))
            {
                copy.ApplyTo(characters);
            }
        }
        lookTables.Add(key, characters);
        return characters;
    }

    /// <summary>
    /// Joins the 32 bytes of each read character, in read order, into one Base64 string that serves
    /// as an equality key for looks.
    /// </summary>
    private static string Shown(byte[] characters, int[] read) => Convert.ToBase64String([.. read.SelectMany(first => characters.AsSpan(first, 32).ToArray())]);
    private static IEnumerable<int> Read(SpriteFramePart part)
    {
        for (int row = 0; row < part.Size.Y / 8; row++)
        {
            for (int column = 0; column < part.Size.X / 8; column++)
            {
                // Characters sit 16 to a row and take 32 bytes each. A 16x16 part at character
                // 0x10 reads characters 0x10, 0x11, 0x20 and 0x21, which are offsets 0x200, 0x220,
                // 0x400 and 0x420. Offsets at or past 0x4000 are dropped.
                int first = (part.Character + row * 16 + column) * 32;
                if (first < 0x4000)
                {
                    yield return first;
                }
            }
        }
    }

    internal readonly record struct PartLook(FrameLookPart Part, ComposedLook Look);
    /// <summary>
    /// ShownAs is null when all of the encounter's looks show the same picture for this frame.
    /// </summary>
    internal sealed record FrameLookPart(EncounterLookSteps Encounter, IReadOnlyList<ComposedLook> Looks, EncounterArtwork? ShownAs);
}
