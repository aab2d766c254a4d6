/*
 * Works out the word position of every timed record in each projectile segment's list, and builds
 * lookups between those words, segment beats and the frames the records show. The public
 * constructor first checks that each segment has a position and a fitting record count. It then
 * derives, in order, the per-segment word arrays, the word-to-place map, the word-to-frame map and
 * the frame-to-words map, each built from those before it. Lookups then answer which place begins
 * at a word and where a frame's records lie. The state-graph members write, read back and visit
 * all five tables in one fixed order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Projectiles;
namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// The banked region's projectile lists, joined into one walk ordered by where each is entered.
/// </summary>
internal sealed partial class SamusProjectileListLayout : IStateGraphNode
{
    /// <summary>
    /// Maps each record word to the segment beat that begins there. It is filled by BuildPlaces and
    /// queried by TryPlaceAt.
    /// </summary>
    private readonly Dictionary<ushort, SamusProjectileSegmentBeat> _places;
    /// <summary>
    /// Maps each frame to every word holding a timed record that shows it. It is filled by
    /// BuildRecordPositions and read by RecordPosition and RecordPositions.
    /// </summary>
    private readonly Dictionary<SamusProjectileFrameId, List<int>> _recordPositions;
    /// <summary>
    /// Rebuilds an instance from the state graph by reading the five stored tables, without
    /// rerunning the checks or builders. The reads follow the order in which __StateWriteOwn writes
    /// the fields, so the two methods have to stay in step.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusProjectileListLayout(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any of its fields is read.
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_0);
        recordPositions = __reader.Read<global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, ushort[]>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_1);
        _places = __reader.Read<global::System.Collections.Generic.Dictionary<ushort, global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentBeat>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_2);
        _recordPositions = __reader.Read<global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId, global::System.Collections.Generic.List<int>>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_3);
        recordFrames = __reader.Read<global::System.Collections.Generic.Dictionary<int, global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_4);
        positions = __reader.Read<global::System.Collections.Generic.IReadOnlyDictionary<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition>>();
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout", "recordPositions");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout", "_places");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout", "_recordPositions");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_3 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout", "recordFrames");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_4 = new SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout", "positions");

    /// <summary>
    /// The step between consecutive record positions of one list. For example, a list entered at
    /// 100 has its records at 100, 108, 116 and so on.
    /// </summary>
    internal const int TimedRecordByteCount = 8;
    /// <summary>
    /// Per segment, RecordCount + 1 positions built by Layout; the last one is the terminator's
    /// word.
    /// </summary>
    internal readonly Dictionary<SamusProjectileSegment, ushort[]> recordPositions;

    /// <summary>
    /// Maps a record position to the frame it shows. Terminator words and records whose beat shows
    /// no frame have no entry.
    /// </summary>
    internal readonly Dictionary<int, SamusProjectileFrameId> recordFrames;

    /// <summary>
    /// The lists and where each is entered.
    /// </summary>
    internal readonly IReadOnlyDictionary<SamusProjectileSegment, ListPosition> positions;

    /// <summary>
    /// Where one list is entered: its first record, and the word its entry clears.
    /// </summary>
    /// <param name="Entry">The word position of the list's first record.</param>
    /// <param name="PrecedingWord">The word the list's entry clears to reach it.</param>
    /// <param name="RecordCount">How many records are timed; the terminator follows them.</param>
    internal readonly partial record struct ListPosition(int Entry, int PrecedingWord, int RecordCount);

    /// <summary>
    /// The projectile lists, poured together.
    /// </summary>
    /// <param name="positions">Where each list is entered.</param>
    /// <remarks>
    /// Every segment needs a position, and its timed records must match its segment's beats
    /// unless the segment holds a single still frame.
    /// </remarks>
    internal SamusProjectileListLayout(
        IReadOnlyDictionary<SamusProjectileSegment, ListPosition> positions)
    {
    
        // Rejects a null map before any segment is looked up in it.
        Ensure.NotNull<global::System.Collections.Generic.IReadOnlyDictionary<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition>>(positions, "positions")
        ;
        // Every member of the segment enum must have a position, so later indexing by segment
        // cannot miss a key.
        foreach (SamusProjectileSegment list in System.Enum.GetValues<SamusProjectileSegment>())
        {
            if (!positions.ContainsKey(list))
            {
                throw new InvalidDataException(
                    $"The projectile list layout has no position for {list}.");
            }
            // A list must store one timed record per beat. Only a segment whose single beat is a
            // held frame may store a different count, for example 3 records for its 1 beat.
            int beats = SamusProjectileAnimations.Segments.Beats(list).Count;
            if (positions[list].RecordCount != beats && !IsStillPicture(list))
            {
                throw new InvalidDataException(
                    $"Projectile list {list} stores {positions[list].RecordCount} timed records for its segment's {beats} beats.");
            }
        }

        // The fields are assigned in dependency order. Layout reads positions, BuildPlaces and
        // BuildRecordFrames read recordPositions, and BuildRecordPositions consumes recordFrames.
        this.positions = positions;
        recordPositions = Enum.GetValues<SamusProjectileSegment>().ToDictionary(program => program,
            Layout);
        _places = BuildPlaces();
        recordFrames = BuildRecordFrames();
        _recordPositions = BuildRecordPositions(recordFrames);
    }

    /// <summary>
    /// True only when the segment has a beat list holding exactly one beat and that beat is a
    /// HeldFrame. A null list yields false.
    /// </summary>
    private static bool IsStillPicture(SamusProjectileSegment program)
    {
        IReadOnlyList<AnimationBeat<SamusProjectileFrameId, NoAnimationCue>>? beats =
            SamusProjectileAnimations.Segments.Beats(program);
        return beats != null && beats.Count == 1 &&
               beats[0] is AnimationBeat<SamusProjectileFrameId, NoAnimationCue>.HeldFrame;
    }

    /// <summary>
    /// The word a projectile segment's frame routine reads for one beat.
    /// </summary>
    /// <param name="place">The segment beat.</param>
    /// <returns>The beat's timed word, or — past its last beat — the list's terminator.</returns>
    internal ushort Position(SamusProjectileSegmentBeat place) =>
        recordPositions[place.Segment][place.Beat == SamusProjectileAnimations.Segments.Beats(place.Segment).Count
            ? positions[place.Segment].RecordCount : place.Beat];

    /// <summary>
    /// Maps a record index in a segment's list to its beat. When the record count equals the beat
    /// count, the index is the beat itself, with index RecordCount meaning one past the last beat.
    /// </summary>
    internal SamusProjectileSegmentBeat PlaceOfRecord(
        SamusProjectileSegment program,
        int record)
    {
        // The counts can only differ for a still picture, which has one beat. For a still picture
        // with 3 records, indexes 0, 1, 2, 3 map to beats 0, 1, 1, 1: record 0 is the held beat
        // and every later record falls on the past-the-end beat.
        if (positions[program].RecordCount !=
            SamusProjectileAnimations.Segments.Beats(program).Count)
        {
            return new SamusProjectileSegmentBeat(program, Math.Min(record, 1));
        }
        return new SamusProjectileSegmentBeat(program, record);
    }

    /// <summary>
    /// The first word at which a timed record showing the frame starts.
    /// </summary>
    internal ushort RecordPosition(SamusProjectileFrameId record) =>
        checked((ushort)_recordPositions[record][0]);

    /// <summary>
    /// Returns the stored position list for the frame. An absent frame throws KeyNotFoundException;
    /// the constructor rules this out for every frame in SamusProjectileFrameOrder.Frames.
    /// </summary>
    internal IReadOnlyList<int> RecordPositions(SamusProjectileFrameId record) =>
        _recordPositions[record];

    /// <summary>
    /// A pointer outside 0 to 65535 throws OverflowException from the checked cast instead of
    /// returning false.
    /// </summary>
    internal bool TryPlaceAt(int pointer, out SamusProjectileSegmentBeat place) =>
        _places.TryGetValue(checked((ushort)pointer), out place);

    /// <summary>
    /// Segments sorted by ascending Entry. OrderBy is stable, so segments with equal entries keep
    /// the map's enumeration order.
    /// </summary>
    private IEnumerable<SamusProjectileSegment> ListOrder => positions
        .OrderBy(position => position.Value.Entry).Select(position => position.Key);

    /// <summary>
    /// Produces RecordCount + 1 words spaced TimedRecordByteCount apart. For example, Entry 100
    /// with RecordCount 2 gives 100, 108, 116, where 116 is the terminator. A word above 65535
    /// throws OverflowException.
    /// </summary>
    private ushort[] Layout(SamusProjectileSegment program)
    {
        int records = positions[program].RecordCount;
        int entry = positions[program].Entry;
        return Enumerable.Range(0, records + 1)
            .Select(record => checked((ushort)(entry + record * TimedRecordByteCount))).ToArray();
    }

    /// <summary>
    /// Every record word of the lists, to the place that begins at it.
    /// </summary>
    /// <remarks>
    /// Each list's entry maps to its first beat; after that each record's word maps to the place
    /// of its record, and where lists share a word the first in entry order keeps it.
    /// </remarks>
    private Dictionary<ushort, SamusProjectileSegmentBeat> BuildPlaces()
    {
        // Every entry is seeded with beat 0 before any record is added, so a list's entry keeps
        // its own first beat even when an earlier list's records reach that word. Two segments
        // with the same Entry make ToDictionary throw.
        Dictionary<ushort, SamusProjectileSegmentBeat> places =
            ListOrder.ToDictionary(
                program => checked((ushort)positions[program].Entry),
                program => new SamusProjectileSegmentBeat(program, 0));
        // TryAdd keeps the first place stored for a word. Record 0 equals the already-seeded entry
        // and is skipped, and where lists overlap, the earlier list in entry order wins.
        foreach (SamusProjectileSegment program in ListOrder)
        {
            ushort[] records = recordPositions[program];
            for (int record = 0; record < records.Length; record++)
            {
                places.TryAdd(records[record], PlaceOfRecord(program, record));
            }
        }

        return places;
    }

    /// <summary>
    /// The frame each timed record shows; records whose beat shows no frame are left out.
    /// </summary>
    private Dictionary<int, SamusProjectileFrameId> BuildRecordFrames()
    {
        // Records are visited in entry order, so a word reached by several lists is checked
        // against the frame first stored for it.
        Dictionary<int, SamusProjectileFrameId> frames = [];
        foreach (SamusProjectileSegment program in ListOrder)
        {
            IReadOnlyList<AnimationBeat<SamusProjectileFrameId, NoAnimationCue>> beats =
                SamusProjectileAnimations.Segments.Beats(program)!;
            // Stops before the terminator, which is the last word of recordPositions and shows no
            // frame.
            for (int record = 0; record < positions[program].RecordCount; record++)
            {
                /// <summary>
                /// With one record per beat, each record reads its own beat. A still picture with a
                /// different count reads beat 0 for every record, so all its records show the same
                /// held frame.
                /// </summary>
                int beat = positions[program].RecordCount == beats.Count ? record : 0;
                if (beats[beat].ShownFrame is { } frame)
                {
                    int position = recordPositions[program][record];
                    // Two lists may share a record word only if they show the same frame there; a
                    // second, different frame throws.
                    if (!frames.TryAdd(position, frame) && frames[position] != frame)
                    {
                        throw new InvalidDataException(
                            $"The timed projectile record at $93:{position:X4} shows both {frames[position]} and {frame}.");
                    }
                }
            }
        }

        return frames;
    }

    /// <summary>
    /// Inverts the word-to-frame map into frame-to-words, appending each word to its frame's list
    /// as the map is enumerated.
    /// </summary>
    private static Dictionary<SamusProjectileFrameId, List<int>>
        BuildRecordPositions(Dictionary<int, SamusProjectileFrameId> frames)
    {
        Dictionary<SamusProjectileFrameId, List<int>> positions = [];
        foreach ((int position, SamusProjectileFrameId frame) in frames)
        {
            if (!positions.TryGetValue(frame, out List<int>? places))
            {
                positions.Add(frame, places = []);
            }

            places.Add(position);
        }

        // Every frame in SamusProjectileFrameOrder.Frames must appear in at least one list. Frames
        // outside that order are kept without any check.
        foreach (SamusProjectileFrameId frame in SamusProjectileFrameOrder.Frames)
        {
            if (!positions.ContainsKey(frame))
            {
                throw new InvalidDataException(
                    $"Timed projectile record {frame} stands in no list.");
            }
        }

        return positions;
    }
    /// <summary>
    /// Once Begin accepts the type, this registers the node with its writer, reader factory and
    /// visitor, and null for the shape string. It then registers the enums, arrays, lists and
    /// dictionaries its fields use, the nested ListPosition, and the Layout method.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout>(new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout"), new System.Action<IStateGraphWriter, global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout>((__writer, __value) => {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout(__writer);
        }), new System.Func<SuperMetroid.Core.IStateGraphReader, global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout>((__reader) => {
            return new global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout(__reader, default);
        }), new System.Action<global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout, IStateGraphVisitor>((__value, __visitor) => {
            __value.__StateVisit_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout(__visitor);
        }), null);
        __registry.Enum<SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment"), false);
        __registry.Array<ushort>();
        __registry.Dictionary<SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, ushort[]>();
        __registry.Dictionary<ushort, SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentBeat>();
        __registry.Enum<SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId"), false);
        __registry.List<int>();
        __registry.Dictionary<SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId, System.Collections.Generic.List<int>>();
        __registry.Dictionary<int, SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId>();
        __registry.Map<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition>();
        // Registers ListPosition through its own static method; its Begin check guards its own
        // entries.
        global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout.ListPosition.__StateRegister(__registry);
        // Registers Layout under a name string. The delegate binds Layout only when the target is
        // a SamusProjectileListLayout and yields null for any other target.
        __registry.Method<System.Func<SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, ushort[]>>("SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout::Layout(SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment)", target =>
            target is global::SuperMetroid.AssetExtraction.CartridgeTables.SamusProjectileListLayout owner ? new System.Func<SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, ushort[]>(owner.Layout) : null);
    }
    /// <summary>
    /// Unlike ListPosition, this type writes no argument block; restoring relies only on the five
    /// own fields.
    /// </summary>
    void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout(__writer);
    }
    void __StateWriteOwn_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout(IStateGraphWriter __writer)
    {
        // The order here (recordPositions, _places, _recordPositions, recordFrames, positions) is
        // the order the reader constructor expects.
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_0);
        __writer.Write(recordPositions);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_1);
        __writer.Write(_places);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_2);
        __writer.Write(_recordPositions);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_3);
        __writer.Write(recordFrames);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_4);
        __writer.Write(positions);
    }
    void __StateVisitOwn_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout(IStateGraphVisitor __visitor)
    {
        // Reports all five tables as children under the same keys the writer uses.
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_0, recordPositions);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_1, _places);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_2, _recordPositions);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_3, recordFrames);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout_4, positions);
    }
    /// <summary>
    /// Visiting only reports this type's own children.
    /// </summary>
    void __StateVisit_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_CartridgeTables_SamusProjectileListLayout(__visitor);
    }
}
