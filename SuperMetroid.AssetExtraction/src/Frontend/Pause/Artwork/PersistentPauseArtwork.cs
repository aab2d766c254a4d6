/*
 * Turns pause-screen selector artwork JSON into validated presentations, and compiles pause
 * backdrop cells into background tiles. Selector data comes in two forms. The full source document
 * is read by Load, which compiles each named sprite frame and checks every phase's frame names
 * against those frames. The layout document written by Extract carries the version, initial dwell,
 * anchors and animation copied from the source, and Read accepts any non-blank frame name in it.
 * Both paths end in the shared Presentation validator, which builds the anchor map and the ordered
 * list of timed looks. The state-graph members of each type write, read and visit its fields in
 * one fixed order.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

public static partial class PauseSelectorLayoutFile
{
    /// <summary>
    /// Extract stamps this value into every layout it writes, and Read rejects a layout carrying
    /// any other value.
    /// </summary>
    public const int Version = 1;

    /// <summary>
    /// Parses full source selector JSON from bytes and re-serializes only the version, initial
    /// dwell, anchors and animation as a layout document, dropping the frame artwork. These values
    /// are validated later, when the bytes are read back through Read.
    /// </summary>
    internal static byte[] Extract(byte[] artwork)
    {
        PauseSelectorDocument document = JsonAssetDocument.Read<PauseSelectorDocument>(artwork, ArtworkJson.Options);
        PauseSelectorLayoutDocument layout = new()
        {
            Version = Version,
            InitialDurationTicks = document.InitialDurationTicks,
            Anchors = document.Anchors,
            Animation = document.Animation,
        };
        return JsonSerializer.SerializeToUtf8Bytes(layout, AssetExtractionJson.Info<PauseSelectorLayoutDocument>(ArtworkJson.Options));
    }

    public static PauseSelectorPresentation Read(Stream json)
    {
        PauseSelectorLayoutDocument document;
        try
        {
            document = JsonAssetDocument.Read<PauseSelectorLayoutDocument>(json, ArtworkJson.Options);
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException("Invalid pause selector layout JSON.", exception);
        }

        if (document.Version != Version)
        {
            throw new InvalidDataException($"Pause selector layout requires version {Version}.");
        }

        // The layout holds no sprite frames, so the frame check accepts any name that is not null,
        // empty or whitespace. Only Load matches names against real artwork.
        return Presentation(
            document.InitialDurationTicks,
            document.Anchors,
            document.Animation,
            static name => !string.IsNullOrWhiteSpace(name));
    }

    /// <summary>
    /// Validates the fields shared by both document forms and builds the presentation. The isFrame
    /// predicate decides which frame names count as known. The first rule that fails throws
    /// InvalidDataException.
    /// </summary>
    internal static PauseSelectorPresentation Presentation(
        int initialDuration,
        Dictionary<string, Offset16<ScreenPixels>> anchors,
        PauseSelectorPhase[] animation,
        Func<string, bool> isFrame)
    {
        // Requires an initial dwell of at least 1 tick, exactly 16 anchor entries and at least one
        // phase. A null dictionary or array fails here before anything dereferences it.
        if (initialDuration < 1 || anchors is null || anchors.Count != 16 || animation is null || animation.Length < 1)
        {
            throw new InvalidDataException("Pause selectors require a positive initial dwell, sixteen anchors and at least one phase.");
        }

        // Copies into a new ordinal, case-sensitive map whatever comparer the input used; only
        // anchors named by a control are copied. Add throws ArgumentException if two controls
        // report the same anchor name.
        Dictionary<string, Offset16<ScreenPixels>> anchorMap = new(StringComparer.Ordinal);
        foreach (PauseEquipmentControl control in PauseEquipmentControls.All)
        {
            string anchor = control.Anchor;
            // A missing anchor or one outside the inclusive bounds fails. For example, X=255,Y=223
            // passes, while X=256 or Y=-1 throws.
            if (!anchors.TryGetValue(anchor, out Offset16<ScreenPixels> point)
                || point.X is < 0 or > 255
                || point.Y is < 0 or > 223)
            {
                throw new InvalidDataException($"Pause selector {anchor} requires screen coordinates X=0..255/Y=0..223.");
            }

            anchorMap.Add(anchor, point);
        }

        // Holds one step per phase, in the same order as the animation array.
        List<PauseSelectorPresentation.PauseSelectorStep> steps = new(animation.Length);
        for (int index = 0; index < animation.Length; index++)
        {
            PauseSelectorPhase phase = animation[index];
            // Each phase needs a duration of at least 1 and three non-null frame names accepted by
            // isFrame. The null checks come first, so the predicate never receives null. The
            // message reports the zero-based phase index.
            if (phase is null || phase.DurationTicks < 1
                || phase.Reserve is null || !isFrame(phase.Reserve)
                || phase.Beam is null || !isFrame(phase.Beam)
                || phase.Equipment is null || !isFrame(phase.Equipment))
            {
                throw new InvalidDataException($"Pause selector phase {index} has invalid timing or an unknown frame.");
            }

            steps.Add(new PauseSelectorPresentation.PauseSelectorStep(
                new PauseSelectorLook(phase.Reserve, phase.Beam, phase.Equipment),
                phase.DurationTicks));
        }

        // The initial dwell is stored apart from the per-phase step durations.
        return new PauseSelectorPresentation(new PauseSelectorPresentation.PauseSelectorParts
        {
            Anchors = anchorMap,
            Steps = steps,
            InitialDuration = initialDuration,
        });
    }

    /// <summary>
    /// Registers the type name and Extract as a method entry. When the registry's Begin call
    /// returns false, nothing further is registered.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PauseSelectorLayoutFile)))
        {
            return;
        }

        __registry.Name(typeof(PauseSelectorLayoutFile), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorLayoutFile"));
        // The factory hands back the static Extract delegate only for a null target, since a
        // static method has no instance; any non-null target gets null.
        __registry.Method<Func<byte[], byte[]>>("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorLayoutFile::Extract(byte[])", static __target =>
        {
            if (__target is not null)
            {
                return null;
            }

            return Extract;
        });
    }
}

/// <summary>One selector frame and its ticks.</summary>
public sealed partial record PauseSelectorPhase : IStateGraphNode
{
    /// <summary>
    /// Field descriptors for the four serialized members; the writer and the reader constructor use
    /// them in the same sequence.
    /// </summary>
    private static readonly StateGraphField StateField0 = new("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorPhase", "DurationTicks");
    private static readonly StateGraphField StateField1 = new("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorPhase", "Reserve");
    private static readonly StateGraphField StateField2 = new("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorPhase", "Beam");
    private static readonly StateGraphField StateField3 = new("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorPhase", "Equipment");

    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorPhase(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorPhase(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorPhase(IStateGraphWriter __writer)
    {
        // Writes four fields in the order DurationTicks, Reserve, Beam, Equipment. The reader
        // constructor must declare the same count and read in exactly this order.
        __writer.Fields(4);
        __writer.Field(StateField0);
        __writer.WriteScalar(DurationTicks);
        __writer.Field(StateField1);
        __writer.Write(Reserve);
        __writer.Field(StateField2);
        __writer.Write(Beam);
        __writer.Field(StateField3);
        __writer.Write(Equipment);
    }

    /// <summary>
    /// Only the three string fields are reported as children; the scalar duration is not visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorPhase(IStateGraphVisitor __visitor)
    {
        __visitor.Child(StateField1, Reserve);
        __visitor.Child(StateField2, Beam);
        __visitor.Child(StateField3, Equipment);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorPhase(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorPhase(__visitor);
    }

    public PauseSelectorPhase()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets this constructor satisfy the required init properties, which it
    /// assigns from the reader.
    /// </summary>
    [SetsRequiredMembers]
    private PauseSelectorPhase(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Created(this) is called before any field is read.
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(StateField0);
        DurationTicks = __reader.ReadScalar<int>();
        __reader.Field(StateField1);
        Reserve = __reader.Read<string>()!;
        __reader.Field(StateField2);
        Beam = __reader.Read<string>()!;
        __reader.Field(StateField3);
        Equipment = __reader.Read<string>()!;
    }

    /// <summary>
    /// Ticks this phase lasts; Presentation rejects values below 1.
    /// </summary>
    public required int DurationTicks { get; init; }
    /// <summary>
    /// Frame names for the three selector parts, each of which must pass the frame check given to
    /// Presentation.
    /// </summary>
    public required string Reserve { get; init; }
    public required string Beam { get; init; }
    public required string Equipment { get; init; }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PauseSelectorPhase)))
        {
            return;
        }

        // Registers the writer, a reader factory that passes a default restore value, and the
        // visitor for this record.
        __registry.Node<PauseSelectorPhase>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorPhase"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorPhase(__writer), static __reader => new PauseSelectorPhase(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorPhase(__visitor));
    }
}

public sealed partial class PauseSelectorSourcePresentation : IStateGraphNode
{
    private static readonly StateGraphField StateField0 = new("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorSourcePresentation", "visuals");
    private static readonly StateGraphField StateField1 = new("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorSourcePresentation", "Presentation");
    private static readonly StateGraphField StateField2 = new("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorSourcePresentation", "SpriteSet");

    /// <summary>
    /// Compiled sprite per frame name, filled by Load and looked up by Frame.
    /// </summary>
    private readonly Dictionary<string, SpriteComposition> visuals;

    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorSourcePresentation(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorSourcePresentation(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorSourcePresentation(IStateGraphWriter __writer)
    {
        // Writes visuals, Presentation and SpriteSet in that order; the reader constructor mirrors
        // it.
        __writer.Fields(3);
        __writer.Field(StateField0);
        __writer.Write(visuals);
        __writer.Field(StateField1);
        __writer.Write(Presentation);
        __writer.Field(StateField2);
        __writer.WriteScalar(SpriteSet);
    }

    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorSourcePresentation(IStateGraphVisitor __visitor)
    {
        // SpriteSet is a scalar and is not visited as a child.
        __visitor.Child(StateField0, visuals);
        __visitor.Child(StateField1, Presentation);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorSourcePresentation(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorSourcePresentation(__visitor);
    }

    [SetsRequiredMembers]
    private PauseSelectorSourcePresentation(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(StateField0);
        visuals = __reader.Read<Dictionary<string, SpriteComposition>>()!;
        __reader.Field(StateField1);
        Presentation = __reader.Read<PauseSelectorPresentation>()!;
        __reader.Field(StateField2);
        SpriteSet = __reader.ReadScalar<int>();
    }

    /// <summary>
    /// Private: instances come only from Load or from the state-graph reader constructor.
    /// </summary>
    private PauseSelectorSourcePresentation(
        PauseSelectorPresentation presentation,
        Dictionary<string, SpriteComposition> visuals,
        int spriteSet)
    {
        Presentation = presentation;
        this.visuals = visuals;
        SpriteSet = spriteSet;
    }

    internal PauseSelectorPresentation Presentation { get; }
    /// <summary>
    /// Holds the document's palette, which Load restricts to 0..7.
    /// </summary>
    internal int SpriteSet { get; }
    /// <summary>
    /// Recomputed from the presentation's looks on every access.
    /// </summary>
    internal IEnumerable<string> FrameNames => FrameNamesOf(Presentation);

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PauseSelectorSourcePresentation)))
        {
            return;
        }

        __registry.Node<PauseSelectorSourcePresentation>(new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseSelectorSourcePresentation"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorSourcePresentation(__writer), static __reader => new PauseSelectorSourcePresentation(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Pause_Artwork_PauseSelectorSourcePresentation(__visitor));
        // Also registers the dictionary type used by the visuals field, alongside the node itself.
        __registry.Dictionary<string, SpriteComposition>();
    }

    /// <summary>
    /// Collects every frame name the looks use: all reserve names first, then beam, then equipment,
    /// with ordinal duplicates dropped and the first occurrence kept. Looks (A,B,C) and (A,D,C)
    /// yield A, B, D, C.
    /// </summary>
    internal static IEnumerable<string> FrameNamesOf(PauseSelectorPresentation presentation)
    {
        return presentation.Looks.Select(static look => look.Reserve)
            .Concat(presentation.Looks.Select(static look => look.Beam))
            .Concat(presentation.Looks.Select(static look => look.Equipment))
            .Distinct(StringComparer.Ordinal);
    }

    internal SpriteFrame Frame(string name, string frameName)
    {
        // The visuals indexer throws KeyNotFoundException for a name that Load did not compile.
        return visuals[name].ToFrame(frameName, 0);
    }

    /// <summary>
    /// Parses source selector JSON, validates the header, compiles every named frame, then runs the
    /// shared Presentation checks with the compiled names as the known-frame set. Palette is kept
    /// as SpriteSet.
    /// </summary>
    public static PauseSelectorSourcePresentation Load(Stream json)
    {
        PauseSelectorDocument document;
        Dictionary<string, SpriteComposition> compiled;
        try
        {
            document = JsonAssetDocument.Read<PauseSelectorDocument>(json, ArtworkJson.Options);
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException("Invalid pause selector JSON.", exception);
        }

        // Requires version 1, a palette in 0..7 and a non-empty frame dictionary. This version
        // check uses its own literal rather than the layout file's constant.
        if (document.Version != 1
            || document.Palette is < 0 or > 7
            || document.Frames is null || document.Frames.Count < 1)
        {
            throw new InvalidDataException($"Pause selector artwork requires version {1}, palette 0..7 and at least one frame.");
        }

        // Default string equality is ordinal, so the later ContainsKey lookups are case-sensitive.
        compiled = new();
        foreach (KeyValuePair<string, SpriteVisualPart[]> frame in document.Frames)
        {
            // Blank frame names and null part arrays are rejected before compilation.
            if (string.IsNullOrWhiteSpace(frame.Key) || frame.Value is null)
            {
                throw new InvalidDataException("Pause selector frame requires a name and parts.");
            }

            compiled.Add(frame.Key, MenuSpriteCompiler.Compile(frame.Value, frame.Key));
        }

        // Passing ContainsKey means every phase frame must name a frame defined in this document.
        // Frames no phase uses are still compiled and kept.
        PauseSelectorPresentation presentation = PauseSelectorLayoutFile.Presentation(
            document.InitialDurationTicks,
            document.Anchors,
            document.Animation,
            compiled.ContainsKey);
        return new PauseSelectorSourcePresentation(presentation, compiled, document.Palette);
    }

    /// <summary>
    /// Serializes the document exactly as given, without validation, and writes all the bytes. The
    /// stream is left open.
    /// </summary>
    public static void Write(Stream output, PauseSelectorDocument document)
    {
        byte[] json = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<PauseSelectorDocument>(ArtworkJson.Options));
        output.Write(json);
    }
}

internal static partial class PauseTileGrid
{
    /// <summary>
    /// Converts each backdrop cell into one BackgroundTile at the same index; an empty array yields
    /// an empty result. The first invalid cell throws, and the message names the artwork and the
    /// cell index.
    /// </summary>
    public static BackgroundTile[] Compile(PauseBackdropCell[] cells, string name)
    {
        BackgroundTile[] tiles = new BackgroundTile[cells.Length];
        for (int index = 0; index < cells.Length; index++)
        {
            PauseBackdropCell cell = cells[index];
            // Columns 0..31, rows 0..7 and palettes 0..7 are inclusive; the atlas must be a
            // defined enum value.
            if (cell is null || cell.TileColumn is < 0 or > 31 || cell.TileRow is < 0 or > 7 || cell.Palette is < 0 or > 7 || !Enum.IsDefined(cell.Atlas))
            {
                throw new InvalidDataException($"Pause artwork {name} cell {index} has an invalid atlas, coordinate or palette.");
            }

            // Row-major index across a 32-column, 8-row page, so values run 0..255. Row 3, column
            // 5 gives 3*32+5=101.
            int tile = cell.TileRow * 32 + cell.TileColumn;
            // Interface tiles are shifted past the first page into 256..511, so 101 becomes 357.
            if (cell.Atlas is PauseAtlas.Interface)
            {
                tile += 256;
            }

            tiles[index] = new BackgroundTile(tile, cell.Palette, cell.FlipX, cell.FlipY, cell.Priority);
        }

        return tiles;
    }

    /// <summary>
    /// Registers only the type name; this class has no instance state.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PauseTileGrid)))
        {
            return;
        }

        __registry.Name(typeof(PauseTileGrid), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseTileGrid"));
    }
}

public static partial class PauseWireframeDefinitions
{
    public const int Version = 1;
    public const string FileName = "pause-wireframes.json";
    public const int Count = 4;
    public const int Columns = 8;
    public const int Rows = 17;
    /// <summary>
    /// 8 columns by 17 rows gives 136 cells.
    /// </summary>
    public const int Cells = Columns * Rows;
    public const int FirstPageTile = 236;
    public const int PageColumns = 32;
    /// <summary>
    /// 32 columns by 32 rows gives 1024 tiles per page.
    /// </summary>
    public const int PageTiles = PageColumns * 32;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PauseWireframeDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(PauseWireframeDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Pause.Artwork.PauseWireframeDefinitions"));
    }
}
