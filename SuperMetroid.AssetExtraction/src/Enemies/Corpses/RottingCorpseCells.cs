using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Corpses;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Corpses;

namespace SuperMetroid.AssetExtraction.Enemies.Corpses;

/// <summary>The table characters that a rotting corpse's row uploads cover, each in the band of 16-character table rows it falls in, counted from the first
///     band uploaded.</summary>
internal sealed partial class RottingCorpseCells
{
    internal string Name
    {
        get;
    }

    /// <summary>The band, counted in table rows from the first one uploaded, of each character the rows cover.</summary>
    private readonly Dictionary<int, int> bandOf;

    private static readonly Dictionary<EnemyDefinitionId, CorpseShowing> Showings = BuildShowings();

    internal bool Holds(int character) => bandOf.ContainsKey(character);

    /// <summary>The table row, counted from the first one uploaded, that the character is in.</summary>
    internal int Band(int character)
    {
        // Callers that may pass an uncovered character check Holds first.
        if(!bandOf.TryGetValue(character, out var band))
        {
            throw new ArgumentOutOfRangeException(nameof(character), character, $"{Name}'s rows do not show in character {character}.");
        }

        return band;
    }

    /// <summary>True when the enemy leaves corpses that show in the frame.</summary>
    internal static bool Shows(EnemyDefinitionId enemy, EnemyFrameId frame)
        => Showings.TryGetValue(enemy, out var showing) && showing.ShowsIn(frame);

    /// <summary>True only at a frame of some encounter's showing this.</summary>
    internal static bool ShowsInEncounter(EnemyFrameId frame)
        => EncounterFrameDefinitions.ByEnemy.Any(encounter => encounter.Value.Contains(frame) && Shows(encounter.Key, frame));

    /// <summary>The corpses each of the drawn enemies leaves, none for those that leave none.</summary>
    internal static IReadOnlyList<RottingCorpseCells> Of(IEnumerable<EnemyDefinitionId> drawn)
    {
        var corpses = new List<RottingCorpseCells>();
        // Distinct keeps an enemy drawn twice from adding its corpses twice.
        foreach(var enemy in Ensure.NotNull(drawn, nameof(drawn)).Distinct())
        {
            if(Showings.TryGetValue(enemy, out var showing))
            {
                corpses.AddRange(showing.Corpses());
            }
        }

        return corpses;
    }

    /// <summary>Which frames of each enemy show its corpses, and which corpses they are: Mother Brain's, the Torizo's body and sand, the Sidehopper's two and
    ///     every variant of each dead Tourian species.</summary>
    private static Dictionary<EnemyDefinitionId, CorpseShowing> BuildShowings()
    {
        bool EveryFrame(EnemyFrameId _) => true;

        // Corpses stay behind lambdas because TorizoBody, TorizoSand and MotherBrain are
        // initialised after Showings and are still null while this runs.
        var showings = new Dictionary<EnemyDefinitionId, CorpseShowing>
        {
            [EnemyDefinitionId.MotherBrain] = new(
                frame => EncounterArtworkDrawingDefinitions.MotherBrainCorpseFrames.Contains(frame),
                () => [MotherBrain]),
            [EnemyDefinitionId.TorizoStatueAfterMetroids] = new(EveryFrame, () => [TorizoBody, TorizoSand]),
            [EnemyDefinitionId.SidehopperBabyMetroid] = new(EveryFrame, () => [DeadMonster(CorpseRowUploadList.SidehopperBabyMetroidVictim), DeadMonster(CorpseRowUploadList.SidehopperAlreadyDead)]),
        };

        foreach(var (enemy, species) in DeadTourianCorpseSpeciesDefinitions.Species)
        {
            // A species with no variants shows nothing. Add throws if a species enemy is already
            // one of the three above.
            showings.Add(enemy, new(EveryFrame, () => Enumerable.Range(0, DeadTourianCorpses.VariantCount(species))
                .Select(variant => DeadMonster(DeadTourianCorpses.RowUploadList(species, variant)))));
        }

        return showings;
    }

    private static RottingCorpseCells DeadMonster(CorpseRowUploadList list)
        => new(list.ToString(), DeadMonsterRowUploadDefinitions.ForList(list).Select(Run));

    /// <summary>A stretch of consecutive table characters that one row upload covers.</summary>
    private readonly record struct CorpseCharacterRun(int FirstCharacter, int Count);

    private RottingCorpseCells(string name, IEnumerable<CorpseCharacterRun> runs)
    {
        Name = name;
        // The runs are read once here, so lazy sources are not enumerated again.
        var all = runs.ToArray();
        if(all.Length == 0)
        {
            throw new InvalidDataException($"{name} uploads no rows.");
        }

        // Bands count from the lowest row any run touches. With runs from characters 48 and 80,
        // firstBand is 3, so their bands are 0 and 2.
        var firstBand = all.Min(run => run.FirstCharacter / 16);
        bandOf = [];
        foreach(var run in all)
        {
            var (first, last) = (run.FirstCharacter / 16, (run.FirstCharacter + run.Count - 1) / 16);
            // Each run must stay in one 16-character row. A run of 4 from 30 covers 30 to 33,
            // which spans rows 1 and 2, and is refused. A zero or negative count is refused too.
            if(run.Count <= 0 || last != first)
            {
                throw new InvalidDataException($"{name} uploads a run of {run.Count} characters from {run.FirstCharacter} that is not within one row of the table.");
            }

            for(var character = run.FirstCharacter; character < run.FirstCharacter + run.Count; character++)
            {
                // A character covered twice always gets the same band, because the band depends
                // only on the character.
                bandOf[character] = first - firstBand;
            }
        }
    }

    private sealed record CorpseShowing(Func<EnemyFrameId, bool> ShowsIn, Func<IEnumerable<RottingCorpseCells>> Corpses);

    private static RottingCorpseCells TorizoBody { get; } = new("Torizo", Halves.SelectMany(half => half.Take(6)).Select(Run));

    private static RottingCorpseCells TorizoSand { get; } = new(nameof(TorizoSand), Halves.Select(half => half[6]).Select(Run));

    private static IEnumerable<DeadTorizoRowUploadDefinitions.PhaseRows> Halves => new[] { false, true }.Select(DeadTorizoRowUploadDefinitions.ForHalf);

    private static RottingCorpseCells MotherBrain { get; } = new(nameof(MotherBrain),
        [.. MotherBrainCorpseSheet.RotRows.Select(row => new CorpseCharacterRun(MotherBrainCorpseSheet.RotRowFirstCharacter(row), row.ColumnCount))]);

    /// <summary>
    /// A table character takes 32 bytes, so byte offset 1024 with size 192 becomes the run of
    /// characters 32 to 37.
    /// </summary>
    private static CorpseCharacterRun Run(CorpseRowUpload upload) => new(upload.FirstTableByte / 32, upload.SizeInBytes / 32);
}
