/*
 * Turns enemy-projectile spritemaps into an installed JSON file and back into drawable parts. On
 * extraction, EnemyProjectileSpritemapFiles reads each debris frame, each Ceres elevator arrival
 * pose and each presentation program frame from the cartridge into part documents, and
 * EnemyProjectileSpritemapDocuments.Write serializes them. On loading, Load checks the version and
 * counts, demands every name EnemyProjectileSpritemapDefinitions lists, compiles each part list
 * with CompileParts and hands the three tables to the catalog, whose selection serves lookups. The
 * catalog and the document also write, read and visit their fields through the state-graph
 * registry, and each node's read order must match its write order.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Enemies;

public sealed partial class EnemyProjectileSpritemapCatalog : IStateGraphNode
{
    /// <summary>
    /// The three compiled tables; this is the catalog's only state and the single field that the
    /// state-graph writer, reader and visitor below handle.
    /// </summary>
    internal readonly EnemyProjectileSpritemapSelection selection;

    /// <summary>
    /// Wraps the three tables Load builds: debris frames and program frames keyed by frame id, and
    /// elevator arrival parts keyed by pose.
    /// </summary>
    internal EnemyProjectileSpritemapCatalog(
        Dictionary<EnemyProjectileFrameId, SpritePart[]> frames,
        Dictionary<EnemyProjectileFrameId, SpritePart[]> programFrames,
        Dictionary<CeresElevatorArrivalPose, SpritePart[]> elevatorArrival
    )
    {
        selection = new(frames, programFrames, elevatorArrival);
    }

    /// <summary>
    /// Debris frame lookup, handed to EnemyProjectileSpritemaps together with this catalog.
    /// </summary>
    public ReadOnlyMemory<SpritePart> Get(EnemyProjectileFrameId frame) =>
        EnemyProjectileSpritemaps.Get(this, frame);

    /// <summary>
    /// The same hand-off for the program frames compiled from EnemyProjectilePresentationFrameSets.
    /// </summary>
    public ReadOnlyMemory<SpritePart> GetProgramFrame(EnemyProjectileFrameId frame) =>
        EnemyProjectileSpritemaps.GetProgramFrame(this, frame);

    /// <summary>
    /// Reads the pose's parts straight from the selection's ElevatorArrival table through
    /// Ensure.Listed, not through EnemyProjectileSpritemaps.
    /// </summary>
    internal ReadOnlyMemory<SpritePart> GetElevatorArrival(
        CeresElevatorArrivalPose pose
    ) => Ensure.Listed(selection.ElevatorArrival, pose, nameof(pose));

    /// <summary>
    /// The restore order consists of the own-fields step alone.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog(
        IStateGraphWriter __writer
    )
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog(
            __writer
        );
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog(
        IStateGraphWriter __writer
    )
    {
        // Declares one field, then names it and writes its value; the reader constructor must
        // expect the same count, name and order.
        __writer.Fields(1);
        __writer.Field(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog_0
        );
        __writer.Write(selection);
    }

    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog(
        IStateGraphVisitor __visitor
    )
    {
        // Reports selection as the only child, so a graph walk reaches the tables.
        __visitor.Child(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog_0,
            selection
        );
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog(
        IStateGraphVisitor __visitor
    )
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog(
            __visitor
        );
    }

    /// <summary>
    /// Rebuilds a catalog from the state graph; SetsRequiredMembers lets this constructor stand in
    /// for an object initializer.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyProjectileSpritemapCatalog(
        IStateGraphReader __reader,
        StateGraphRestore __restore
    )
    {
        // Hands this instance to the reader before its field is read, then mirrors the writer's
        // one-field layout.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog_0
        );
        selection = __reader.Read<EnemyProjectileSpritemapSelection>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered; otherwise the node is named and
        // given its write, create and visit callbacks.
        if (!__registry.Begin(typeof(EnemyProjectileSpritemapCatalog)))
        {
            return;
        }

        __registry.Node<EnemyProjectileSpritemapCatalog>(
            new StateGraphName(
                "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapCatalog"
            ),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog(
                    __writer
                );
            },
            (__reader) =>
            {
                return new EnemyProjectileSpritemapCatalog(__reader, default);
            },
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog(
                    __visitor
                );
            }
        );
    }

    /// <summary>
    /// Names the selection field by its owner's full type name and member name; the writer and the
    /// reader use this same instance.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapCatalog_0 =
        new StateGraphField(
            "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapCatalog",
            "selection"
        );
}

public static partial class EnemyProjectileSpritemapDefinitions
{
    public const string FileName = "enemy-projectile-compositions.json";
    /// <summary>
    /// Debris frame names; each is both a key in the document's Frames and, through
    /// EnemyProjectileFrames.Identity, the source of the frame id used on extraction and loading.
    /// </summary>
    internal static readonly string[] FrameNames =
    [
        "skree_debris",
        "metaree_debris",
    ];
    /// <summary>
    /// Document key for each Ceres elevator arrival pose. These values share the Frames dictionary
    /// with the debris names, so they must differ from them, or the Add calls in Extract throw on
    /// the duplicate key.
    /// </summary>
    internal static readonly IReadOnlyDictionary<
        CeresElevatorArrivalPose,
        string
    > ElevatorArrivalFrameNames =
        new Dictionary<CeresElevatorArrivalPose, string>
        {
            [CeresElevatorArrivalPose.PadUnlit] = "ceres_elevator_pad_unlit",
            [CeresElevatorArrivalPose.PadLit] = "ceres_elevator_pad_lit",
            [CeresElevatorArrivalPose.Platform] = "ceres_elevator_platform",
        };

    /// <summary>
    /// Builds a fresh list on each read: the debris names first, then the pose names in
    /// CeresElevatorArrivalPoseKeys.ListedOrder rather than in dictionary order. Load compares its
    /// count with the document's Frames count.
    /// </summary>
    internal static IReadOnlyList<string> DocumentFrameNames
    {
        get
        {
            var names = new List<string>();
            names.AddRange(FrameNames);
            names.AddRange(
                CeresElevatorArrivalPoseKeys.ListedOrder.Select(pose =>
                    ElevatorArrivalFrameNames[pose]
                )
            );
            return new System.Collections.ObjectModel.ReadOnlyCollection<string>(names);
        }
    }

    /// <summary>
    /// Registers the type's name and the string array, pose enum and pose-to-name map shapes its
    /// fields use.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileSpritemapDefinitions)))
        {
            return;
        }

        __registry.Name(
            typeof(EnemyProjectileSpritemapDefinitions),
            new StateGraphName(
                "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDefinitions"
            )
        );
        __registry.Array<string>();
        __registry.Enum<CeresElevatorArrivalPose>(
            new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose"),
            false
        );
        __registry.Map<CeresElevatorArrivalPose, string>();
    }
}

public sealed partial record class EnemyProjectileSpritemapDocument
    : IStateGraphNode,
        IEquatable<EnemyProjectileSpritemapDocument>
{
    /// <summary>
    /// Backing fields for the three init properties; equality, hashing and the copy constructor
    /// read these fields directly.
    /// </summary>
    private readonly int version;
    private readonly Dictionary<string, EnemyProjectilePartDocument[]> frames;
    private readonly Dictionary<string, EnemyProjectilePartDocument[]> programFrames;

    public required int Version
    {
        get => version;
        init => version = value;
    }
    public required Dictionary<string, EnemyProjectilePartDocument[]> Frames
    {
        get => frames;
        init => frames = value;
    }
    public required Dictionary<string, EnemyProjectilePartDocument[]> ProgramFrames
    {
        get => programFrames;
        init => programFrames = value;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument(
        IStateGraphWriter __writer
    )
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument(
            __writer
        );
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument(
        IStateGraphWriter __writer
    )
    {
        // Writes three fields in the fixed order Version, Frames, ProgramFrames: Version as a
        // scalar and the dictionaries as graph values. The reader constructor reads them back in
        // this same order.
        __writer.Fields(3);
        __writer.Field(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_0
        );
        __writer.WriteScalar(Version);
        __writer.Field(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_1
        );
        __writer.Write(Frames);
        __writer.Field(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_2
        );
        __writer.Write(ProgramFrames);
    }

    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument(
        IStateGraphVisitor __visitor
    )
    {
        // Visits only the two dictionaries, because Version is a scalar with no children.
        __visitor.Child(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_1,
            Frames
        );
        __visitor.Child(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_2,
            ProgramFrames
        );
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument(
        IStateGraphVisitor __visitor
    )
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument(
            __visitor
        );
    }

    /// <summary>
    /// Parameterless constructor used by the object initializer in Extract; all three required
    /// members must then be set.
    /// </summary>
    public EnemyProjectileSpritemapDocument() { }

    /// <summary>
    /// Rebuilds a document from the state graph. It registers the instance, then reads Version,
    /// Frames and ProgramFrames in the order the writer wrote them.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyProjectileSpritemapDocument(
        IStateGraphReader __reader,
        StateGraphRestore __restore
    )
    {
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_0
        );
        Version = __reader.ReadScalar<int>();
        __reader.Field(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_1
        );
        Frames = __reader.Read<Dictionary<string, EnemyProjectilePartDocument[]>>();
        __reader.Field(
            __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_2
        );
        ProgramFrames = __reader.Read<Dictionary<string, EnemyProjectilePartDocument[]>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileSpritemapDocument)))
        {
            return;
        }

        __registry.Node<EnemyProjectileSpritemapDocument>(
            new StateGraphName(
                "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDocument"
            ),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument(
                    __writer
                );
            },
            (__reader) =>
            {
                return new EnemyProjectileSpritemapDocument(__reader, default);
            },
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument(
                    __visitor
                );
            }
        );
        // After the node itself, registers the part-document array and the string-to-array
        // dictionary shapes that Frames and ProgramFrames use.
        __registry.Array<EnemyProjectilePartDocument>();
        __registry.Dictionary<string, EnemyProjectilePartDocument[]>();
    }

    /// <summary>
    /// Produces, for example, "EnemyProjectileSpritemapDocument { Version = 18, Frames = ...,
    /// ProgramFrames = ... }". The space before the closing brace is added only when PrintMembers
    /// reports that it wrote something, which it always does here.
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("EnemyProjectileSpritemapDocument");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Guards against deep recursion: EnsureSufficientExecutionStack throws rather than letting
        // the stack overflow. The dictionaries are appended through their ToString, so the text
        // shows their type rather than their entries.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Version = ");
        builder.Append(Version.ToString());
        builder.Append(", Frames = ");
        builder.Append(Frames);
        builder.Append(", ProgramFrames = ");
        builder.Append(ProgramFrames);
        return true;
    }

    /// <summary>
    /// Folds the equality contract and the three fields into one hash, multiplying the running
    /// value by -1521134295 before adding each next field's hash. The dictionaries contribute their
    /// reference-based hash, so equal contents held in different instances hash differently.
    /// </summary>
    public override int GetHashCode()
    {
        return (
                (
                    (
                        EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295
                        + EqualityComparer<int>.Default.GetHashCode(version)
                    ) * -1521134295 + EqualityComparer<Dictionary<string, EnemyProjectilePartDocument[]>>.Default.GetHashCode(frames)
                ) * -1521134295
                + EqualityComparer<Dictionary<string, EnemyProjectilePartDocument[]>>.Default.GetHashCode(
                    programFrames
                )
            );
    }

    /// <summary>
    /// Two documents are equal when they are the same instance, or when their runtime type, version
    /// and both dictionary references match; the dictionaries are compared by reference, not by
    /// entries.
    /// </summary>
    public bool Equals(EnemyProjectileSpritemapDocument? other)
    {
        return (object)this == other
            || (
                (object?)other is not null
                && EqualityContract == other.EqualityContract
                && EqualityComparer<int>.Default.Equals(version, other.version)
                && EqualityComparer<Dictionary<
                    string,
                    EnemyProjectilePartDocument[]
                >>.Default.Equals(frames, other.frames)
                && EqualityComparer<Dictionary<
                    string,
                    EnemyProjectilePartDocument[]
                >>.Default.Equals(programFrames, other.programFrames)
            );
    }

    /// <summary>
    /// Copy constructor used by with-expressions; it copies the three fields, so the clone shares
    /// the original's dictionaries and part arrays.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyProjectileSpritemapDocument(EnemyProjectileSpritemapDocument original)
    {
        version = original.version;
        frames = original.frames;
        programFrames = original.programFrames;
    }

    /// <summary>
    /// Field names for Version, Frames and ProgramFrames, each built from the owner's full type
    /// name and the member name; the writer and the reader use the same instances.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_0 =
        new StateGraphField(
            "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDocument",
            "Version"
        );
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_1 =
        new StateGraphField(
            "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDocument",
            "Frames"
        );
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Enemies_EnemyProjectileSpritemapDocument_2 =
        new StateGraphField(
            "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDocument",
            "ProgramFrames"
        );
}

public static partial class EnemyProjectileSpritemapDocuments
{
    /// <summary>
    /// Version the loader demands and the extractor stamps; a file at any other version fails Load.
    /// </summary>
    public const int Version = 18;
    /// <summary>
    /// Largest part count one composition may hold: 128 parts load, 129 fail.
    /// </summary>
    public const int MaximumParts = 128;
    /// <summary>
    /// Exclusive upper bound for a part's character number: 0 through 1023 load, 1024 fails.
    /// </summary>
    public const int Characters = 1024;
    /// <summary>
    /// Uses camel-case names. A JSON member with no matching property fails deserialization,
    /// nullable annotations are enforced, and types resolve through
    /// InstalledDocumentElements.Resolver.
    /// </summary>
    internal static readonly System.Text.Json.JsonSerializerOptions Options =
        new()
        {
            PropertyNamingPolicy =
                System.Text.Json.JsonNamingPolicy.CamelCase,
            UnmappedMemberHandling =
                System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow,
            WriteIndented = true,
            RespectNullableAnnotations = true,
            TypeInfoResolver = InstalledDocumentElements.Resolver,
        };

    public static EnemyProjectileSpritemapCatalog Load(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<EnemyProjectileSpritemapDocument>(
            json,
            Options,
            "enemy-projectile compositions"
        );
        // The frame count must equal the count of DocumentFrameNames: two debris names plus one
        // per pose in ListedOrder. The loops below then demand each name, so a renamed key fails
        // even when the count matches.
        if (
            document.Version != Version
            || document.Frames is null
            || document.Frames.Count
                != EnemyProjectileSpritemapDefinitions.DocumentFrameNames.Count
        )
        {
            throw new InvalidDataException(
                "Enemy-projectile compositions have the wrong version or frame count."
            );
        }

        // Debris frames are keyed by the id Identity derives from each name; a name that is
        // present with a null array counts as missing.
        Dictionary<EnemyProjectileFrameId, SpritePart[]> frames = new();
        foreach (string name in EnemyProjectileSpritemapDefinitions.FrameNames)
        {
            if (
                !document.Frames.TryGetValue(name, out var visual)
                || visual is null
            )
            {
                throw new InvalidDataException(
                    $"Enemy-projectile composition {name} is missing."
                );
            }

            frames[EnemyProjectileFrames.Identity(name)] = CompileParts(
                name,
                visual
            );
        }

        // Elevator parts are keyed by pose and looked up by each pose's document name in the same
        // Frames dictionary as the debris.
        Dictionary<CeresElevatorArrivalPose, SpritePart[]> elevatorArrival =
            new();
        foreach (
            var (pose, name) in EnemyProjectileSpritemapDefinitions.ElevatorArrivalFrameNames
        )
        {
            if (
                !document.Frames.TryGetValue(name, out var visual)
                || visual is null
            )
            {
                throw new InvalidDataException(
                    $"Enemy-projectile composition {name} is missing."
                );
            }

            elevatorArrival[pose] = CompileParts(name, visual);
        }

        // The document's program frames must match EnemyProjectilePresentationFrameSets.All in
        // count, and each set's Name must be a key; compiled parts are keyed by the set's Frame
        // id.
        var programFrames = EnemyProjectilePresentationFrameSets.All;
        if (document.ProgramFrames.Count != programFrames.Length)
        {
            throw new InvalidDataException(
                "Enemy-projectile program frames have the wrong count."
            );
        }

        Dictionary<EnemyProjectileFrameId, SpritePart[]> compiledProgramFrames =
            new();
        foreach (var frame in programFrames)
        {
            if (
                !document.ProgramFrames.TryGetValue(frame.Name, out var visual)
                || visual is null
            )
            {
                throw new InvalidDataException(
                    $"Enemy-projectile frame {frame.Name} is missing."
                );
            }

            compiledProgramFrames[frame.Frame] = CompileParts(frame.Name, visual);
        }

        return new(frames, compiledProgramFrames, elevatorArrival);
    }

    /// <summary>
    /// Serializes with the same Options, through the type info that AssetExtractionJson.Info builds
    /// from them.
    /// </summary>
    internal static byte[] Write(EnemyProjectileSpritemapDocument document) =>
        System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<EnemyProjectileSpritemapDocument>(Options)
        );

    /// <summary>
    /// Validates and converts one composition. Every part needs size 8 or 16, a palette from 0 to 7
    /// and a character below Characters; a missing palette fails the pattern, so the later ! holds.
    /// Example: size 16, palette 3, character 1023, FlipX and FlipY set gives a large part with
    /// palette 3, character 1023 and flip Horizontal | Vertical.
    /// </summary>
    private static SpritePart[] CompileParts(
        string name,
        EnemyProjectilePartDocument[] visual
    )
    {
        // The length check runs before allocation, so an oversized list fails without any parts
        // being built.
        if (visual.Length > MaximumParts)
        {
            throw new InvalidDataException(
                $"Enemy-projectile composition {name} is oversized."
            );
        }

        SpritePart[] parts = new SpritePart[visual.Length];
        for (int index = 0; index < visual.Length; index++)
        {
            var part = visual[index];
            if (
                part is null
                || part.Size is not 8 and not 16
                || part.Palette is not (>= 0 and <= 7)
                || part.Character is < 0 or >= Characters
            )
            {
                throw new InvalidDataException(
                    $"Enemy-projectile composition {name} part {index} is invalid."
                );
            }

            // Offsets and depth pass through unchecked; each flip flag maps to its PictureFlip
            // bit, and the two bits are OR-ed together.
            parts[index] = SpritePart.Create(
                Offset16<SuperMetroid.Core.Spatial.ScreenPixels>.Of(
                    part.OffsetX,
                    part.OffsetY
                ),
                part.Size == 16,
                part.Character,
                part.Palette!.Value,
                part.Depth,
                (part.FlipX
                    ? SuperMetroid.Core.Spatial.PictureFlip.Horizontal
                    : SuperMetroid.Core.Spatial.PictureFlip.None)
                    | (
                        part.FlipY
                            ? SuperMetroid.Core.Spatial.PictureFlip.Vertical
                            : SuperMetroid.Core.Spatial.PictureFlip.None
                    )
            );
        }
        return parts;
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileSpritemapDocuments)))
        {
            return;
        }

        __registry.Name(
            typeof(EnemyProjectileSpritemapDocuments),
            new StateGraphName(
                "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapDocuments"
            )
        );
        __registry.Unheld<System.Text.Json.JsonSerializerOptions>();
    }
}

public static partial class EnemyProjectileSpritemapFiles
{
    /// <summary>
    /// Reads the three groups from the cartridge into one document at Version and returns its JSON
    /// bytes. Frames uses ordinal keys, and Add throws on a repeated name.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        Dictionary<string, EnemyProjectilePartDocument[]> frames =
            new(StringComparer.Ordinal);
        foreach (string frame in EnemyProjectileSpritemapDefinitions.FrameNames)
        {
            frames.Add(
                frame,
                EnemySpritemapFiles.ExtractProjectileParts(
                    bus,
                    141,
                    EnemyProjectileCompositionSources.Spritemap(
                        EnemyProjectileFrames.Identity(frame)
                    )
                )
            );
        }

        foreach (
            var (pose, name) in EnemyProjectileSpritemapDefinitions.ElevatorArrivalFrameNames
        )
        {
            frames.Add(
                name,
                EnemySpritemapFiles.ExtractProjectileParts(
                    bus,
                    141,
                    EnemyProjectileCompositionSources.ElevatorArrivalSpritemap(
                        pose
                    )
                )
            );
        }

        Dictionary<string, EnemyProjectilePartDocument[]> programFrames =
            new(StringComparer.Ordinal);
        // Program frames are read and added in ascending order of their operand, not in the order
        // All lists them.
        var sorted = EnemyProjectilePresentationFrameSets.All.ToArray();
        Array.Sort(
            sorted,
            (left, right) =>
                EnemyProjectileProgramFrameSources.Operand(left.Frame)
                    .CompareTo(
                        EnemyProjectileProgramFrameSources.Operand(right.Frame)
                    )
        );
        foreach (var frame in sorted)
        {
            int operand =
                EnemyProjectileProgramFrameSources.Operand(frame.Frame);
            // The word stored at the operand inside the projectile instruction bank is passed to
            // ExtractProjectileParts in the place where the other loops pass a spritemap source.
            int value =
                SuperMetroid.AssetExtraction.Cartridge.CartridgeWordReads
                    .ReadCartridgeWordFixedBank(
                        bus,
                        SuperMetroid.AssetExtraction
                            .CartridgeTables
                            .CartridgeBankWindow.At(
                                SuperMetroid.AssetExtraction
                                    .CartridgeTables
                                    .EnemySourceDefinitions
                                    .ProjectileInstructionBank,
                                operand
                            )
                    );
            programFrames.Add(
                frame.Name,
                EnemySpritemapFiles.ExtractProjectileParts(bus, 141, value)
            );
        }
        return EnemyProjectileSpritemapDocuments.Write(
            new()
            {
                Version =
                    EnemyProjectileSpritemapDocuments.Version,
                Frames = frames,
                ProgramFrames = programFrames,
            }
        );
    }

    /// <summary>
    /// Registers only the type's name, since the class holds no fields.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileSpritemapFiles)))
        {
            return;
        }

        __registry.Name(
            typeof(EnemyProjectileSpritemapFiles),
            new StateGraphName(
                "SuperMetroid.AssetExtraction.Enemies.EnemyProjectileSpritemapFiles"
            )
        );
    }
}
