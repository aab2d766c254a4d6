/*
 * Numbers every frame's record among the colour effects' records and maps frames back to their
 * numbers. Number first checks that each animation shows its frames as 0, 1, 2 and so on. It then
 * expands the catalogue's record runs into one record per frame, in run order, and rejects frames
 * held twice or left uncovered. Index maps each record's frame to its number, and lets each effect
 * in ShowsRecordsOf reuse another effect's records frame for frame.
 */
using System.Collections.Frozen;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>The records of every colour effect animation.</summary>
internal static partial class PaletteFxRecords
{
    /// <summary>Every record of the channel.</summary>
    private static readonly RunRecord[] Records = Number();

    /// <summary>
    /// Must stay below Records: static initialisers in one file run in text order, and Index reads
    /// Records.
    /// </summary>
    private static readonly FrozenDictionary<ColourEffectFrame, PaletteFxRecord> ByFrame = Index();

    internal static ColourEffectFrame FrameOf(PaletteFxRecord record)
        => Placed(record).Frame;

    internal static IReadOnlyList<PaletteFxRecordPart> Layout(PaletteFxRecord record)
        => Placed(record).Layout;

    private static RunRecord Placed(PaletteFxRecord record)
    {
        // The uint casts fold negative numbers into the same check, since -1 becomes 4294967295,
        // above any length.
        if ((uint)record.Record >= (uint)Records.Length)
            throw new ArgumentOutOfRangeException(nameof(record), record, $"The colour effects' animations show {Records.Length} records.");
        return Records[record.Record];
    }

    internal static PaletteFxRecord Of(ColourEffectFrame frame)
    {
        if (!ByFrame.TryGetValue(frame, out PaletteFxRecord record))
            throw new ArgumentOutOfRangeException(nameof(frame), frame, "The frame is not one its animation shows.");
        return record;
    }

    /// <summary>
    /// Only Frame beats count; the animation's other beats add no frames.
    /// </summary>
    internal static int FrameCount(ColourEffectId effect) => ColourEffectShownFrames.Steps(effect).Count((beat) => beat is AnimationBeat<int, ColourEffectCue>.Frame);

    /// <summary>A record's frame and its layout.</summary>
    private readonly record struct RunRecord(ColourEffectFrame Frame, IReadOnlyList<PaletteFxRecordPart> Layout);

    /// <summary>Numbers every record, checking the animations against the catalogue's declared order as it goes.</summary>
    private static RunRecord[] Number()
    {
        foreach (ColourEffectId effect in Enum.GetValues<ColourEffectId>())
        {
            int shown = 0;
            foreach (AnimationBeat<int, ColourEffectCue> beat in ColourEffectShownFrames.Steps(effect))
                if (beat is AnimationBeat<int, ColourEffectCue>.Frame frame)
                {
                    // An animation showing frames 0, 1, 3 fails at 3, where frame 2 belongs.
                    if (frame.Shown != shown)
                        throw new InvalidDataException($"Colour effect animation {effect} shows frame {frame.Shown} where its frame {shown} belongs.");
                    shown++;
                }
        }

        List<RunRecord> records = [];
        foreach (ColourEffectRecordRun run in ColourEffectRecordOrder.Runs)
            for (int frame = run.FirstFrame; frame < run.FirstFrame + run.FrameCount; frame++)
                records.Add(new RunRecord(new ColourEffectFrame(run.Effect, frame), run.Layout));

        // A run covering the same frame twice would number some frames twice and others never.
        HashSet<ColourEffectFrame> declared = [.. records.Select((record) => record.Frame)];
        if (declared.Count != records.Count)
            throw new InvalidDataException("The colour effects' record runs hold a frame twice.");

        // Effects that borrow another effect's records are skipped here, because Index gives their
        // frames numbers.
        foreach (ColourEffectId effect in Enum.GetValues<ColourEffectId>())
            if (!ColourEffectRecordOrder.ShowsRecordsOf.ContainsKey(effect))
                for (int frame = 0; frame < FrameCount(effect); frame++)
                    if (!declared.Contains(new ColourEffectFrame(effect, frame)))
                        throw new InvalidDataException($"No record run holds frame {frame} of colour effect animation {effect}.");
        return [.. records];
    }

    private static FrozenDictionary<ColourEffectFrame, PaletteFxRecord> Index()
    {
        Dictionary<ColourEffectFrame, PaletteFxRecord> index = new(Records.Length);
        for (int number = 0; number < Records.Length; number++)
            index.Add(Records[number].Frame, new PaletteFxRecord(number));
        // Borrowed frames get the shared effect's record number, so FrameOf on that number returns
        // the shared effect's frame. If a borrowing effect also has runs of its own, index.Add
        // throws on the repeated key.
        foreach (var (effect, shared) in ColourEffectRecordOrder.ShowsRecordsOf)
        {
            // Equal counts give each borrowed frame a counterpart in the shared effect to copy.
            if (FrameCount(effect) != FrameCount(shared))
                throw new InvalidDataException($"Colour effect animation {effect} shows {shared}'s records but not its number of frames.");
            for (int frame = 0; frame < FrameCount(effect); frame++)
                index.Add(new ColourEffectFrame(effect, frame), index[new ColourEffectFrame(shared, frame)]);
        }
        return index.ToFrozenDictionary();
    }
}
