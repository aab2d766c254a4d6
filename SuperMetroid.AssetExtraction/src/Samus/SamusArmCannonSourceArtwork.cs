/*
 * Reads the arm-cannon artwork from a JSON document, checks it, and keeps the cover piece and
 * cover orientation for each aim beside the pose descriptors. LoadPlacement validates the JSON
 * into a DescriptorTables record, and FromPlacement builds an instance that holds frozen copies of
 * the two per-aim maps. Write serializes a document with the same options. CoverAppearance and
 * CoverTile answer from those maps and throw for aims they lack, while Installed and Gameplay
 * defer to the descriptors. The class and its nested record also join a state graph: each
 * registers a node, writes its fields in a fixed order, and is rebuilt by a reader that reads that
 * same order.
 */
namespace SuperMetroid.AssetExtraction.Samus;

using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The arm-cannon artwork: its pose descriptors, together with the cover
/// piece and cover orientation drawn for each aim.
/// </summary>
public sealed partial class SamusArmCannonSourceArtwork : IStateGraphNode
{
    /// <summary>
    /// Shared by LoadPlacement and Write, so names and the three converters match in both
    /// directions. Disallow makes a JSON property with no matching member fail the read instead of
    /// being silently dropped.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        WriteIndented = true,
        Converters =
        {
            new SamusPoseIdJsonConverter(),
            new SamusProjectileDirectionJsonConverter(),
            new SamusArmCannonCoverOrientationJsonConverter(),
        },
    };

    /// <summary>
    /// Keys naming each stored member in the state graph. The writer, visitor and reader
    /// constructor all use these same keys, so the three must stay in step.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_0 =
        new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork", "appearances");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_1 =
        new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork", "orientations");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_2 =
        new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork", "Descriptors");

    /// <summary>
    /// When built through LoadPlacement, these maps hold one entry for each aim in
    /// SamusProjectileDirectionCodec.InAimOrder and for no other aim.
    /// </summary>
    private readonly FrozenDictionary<SamusProjectileDirection, SpritePart> appearances;
    private readonly FrozenDictionary<SamusProjectileDirection, SamusArmCannonCoverOrientation> orientations;

    private SamusArmCannonSourceArtwork(
        SamusArmCannonDescriptors descriptors,
        IReadOnlyDictionary<SamusProjectileDirection, SpritePart> appearances,
        IReadOnlyDictionary<SamusProjectileDirection, SamusArmCannonCoverOrientation> orientations)
    {
        Descriptors = descriptors;
        // ToFrozenDictionary builds a new read-only map, so later changes to the dictionaries
        // passed in do not reach this instance.
        this.appearances = appearances.ToFrozenDictionary();
        this.orientations = orientations.ToFrozenDictionary();
    }

    public SamusArmCannonDescriptors Descriptors { get; }

    /// <summary>
    /// Passes straight through to the descriptors; this class adds nothing of its own to the
    /// gameplay view.
    /// </summary>
    public InstalledSamusArmCannonArtwork Gameplay => Descriptors.Gameplay;

    /// <summary>
    /// Turns the checked tables from LoadPlacement into an instance, passing the two maps through
    /// the constructor that freezes them.
    /// </summary>
    internal static SamusArmCannonSourceArtwork FromPlacement(
        DescriptorTables placement)
    {
        return new SamusArmCannonSourceArtwork(
            placement.Descriptors,
            placement.Appearances,
            placement.Orientations);
    }

    /// <summary>
    /// Delegates entirely to the descriptors; the cover maps play no part in the installed layout.
    /// </summary>
    internal SamusArmCannonLayout Installed(SamusShownFrames shown)
    {
        return Descriptors.Installed(shown);
    }

    /// <summary>
    /// Validation runs in stages: version and table presence, descriptor creation, then every aim
    /// in order, and finally a count check for entries beyond those aims. Each failure throws
    /// InvalidDataException with a message naming the problem.
    /// </summary>
    internal static DescriptorTables LoadPlacement(Stream json)
    {
        var document = JsonAssetDocument.Read<SamusArmCannonArtworkDocument>(
            json,
            Options,
            "arm-cannon artwork");
        // Only version 10 is accepted; any other number, lower or higher, is rejected. Both cover
        // tables must be present, which guards the loop below from dereferencing a null map.
        if (document.Version != 10 ||
            document.CoverAppearances is null ||
            document.CoverOrientations is null)
        {
            throw new InvalidDataException(
                "Arm-cannon artwork has an invalid version or table geometry.");
        }

        var descriptors = SamusArmCannonDescriptors.Create(
            document.PoseDescriptors,
            document.DrawingData);
        var appearances = new Dictionary<SamusProjectileDirection, SpritePart>();
        var coverOrientations = new Dictionary<
            SamusProjectileDirection,
            SamusArmCannonCoverOrientation>();
        // Every aim in InAimOrder must have both a cover piece and a cover orientation. The first
        // aim missing either one stops the load with a message that names that aim.
        foreach (var direction in SamusProjectileDirectionCodec.InAimOrder)
        {
            // GetValueOrDefault yields null for an aim absent from the document, and
            // RequireAppearance then reports it as a bad piece for that aim.
            appearances.Add(
                direction,
                RequireAppearance(
                    document.CoverAppearances.GetValueOrDefault(direction),
                    $"cover appearance {direction}"));
            if (!document.CoverOrientations.TryGetValue(
                    direction,
                    out var orientation))
            {
                throw new InvalidDataException(
                    $"Arm-cannon direction {direction} names no cover orientation.");
            }

            coverOrientations.Add(direction, orientation);
        }

        // The loop only looks up listed aims, so extra document entries would go unnoticed without
        // this check. For example, with 10 listed aims and 11 cover appearances in the document,
        // 11 != 10, so the load throws.
        if (document.CoverAppearances.Count != appearances.Count ||
            document.CoverOrientations.Count != coverOrientations.Count)
        {
            throw new InvalidDataException(
                "Arm-cannon artwork names a cover for an aim that has none.");
        }

        return new DescriptorTables(descriptors, appearances, coverOrientations);
    }

    /// <summary>
    /// Uses the same Options as reading, so output is camel-cased, indented and written through the
    /// same converters; the result is UTF-8 bytes.
    /// </summary>
    public static byte[] Write(SamusArmCannonArtworkDocument document)
    {
        return JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<SamusArmCannonArtworkDocument>(Options));
    }

    /// <summary>
    /// Looks up the piece checked at load time. An aim with no entry throws
    /// ArgumentOutOfRangeException carrying the rejected value.
    /// </summary>
    public SpritePart CoverAppearance(SamusProjectileDirection direction)
    {
        if (!appearances.TryGetValue(direction, out var piece))
        {
            throw new ArgumentOutOfRangeException(
                nameof(direction),
                direction,
                "No cover is drawn for the aim.");
        }

        return piece;
    }

    internal SamusArmCannonCoverTile CoverTile(
        SamusProjectileDirection direction,
        SamusArmCannonCoverFrame frame)
    {
        // The frame is checked before the aim, so a call with both a bad frame and a bad aim
        // reports the frame.
        if (!SamusArmCannonCoverFrameCodec.InOpeningOrder.Contains(frame))
        {
            throw new ArgumentOutOfRangeException(
                nameof(frame),
                frame,
                "The cover shows no such picture.");
        }

        if (!orientations.TryGetValue(direction, out var orientation))
        {
            throw new ArgumentOutOfRangeException(
                nameof(direction),
                direction,
                "No cover is drawn for the aim.");
        }

        // The tile only pairs the aim's stored orientation with the requested frame; no drawing
        // data is read here.
        return new SamusArmCannonCoverTile(orientation, frame);
    }

    /// <summary>
    /// Accepts only a present piece of size 8 placed at offset (0, 0). Anything else throws, using
    /// the name passed in so the message points at the aim.
    /// </summary>
    private static SpritePart RequireAppearance(
        SpriteVisualPiece? value,
        string name)
    {
        if (value is null ||
            value.OffsetX is not 0 ||
            value.OffsetY is not 0 ||
            value.Size is not 8)
        {
            throw new InvalidDataException(
                $"Arm-cannon {name} is not one small piece at the origin.");
        }

        // The checked piece is converted with a fixed argument of 16, the same for every aim.
        return value.ToSpritePart(16);
    }

    internal sealed partial record DescriptorTables(
        SamusArmCannonDescriptors Descriptors,
        IReadOnlyDictionary<SamusProjectileDirection, SpritePart> Appearances,
        IReadOnlyDictionary<
            SamusProjectileDirection,
            SamusArmCannonCoverOrientation> Orientations) : IStateGraphNode
    {
        /// <summary>
        /// Member keys for the record's three properties, used by its own-fields writer and by its
        /// visitor.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_0 =
            new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork+DescriptorTables", "Descriptors");

        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_1 =
            new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork+DescriptorTables", "Appearances");

        private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_2 =
            new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork+DescriptorTables", "Orientations");

        /// <summary>
        /// Keys whose names are wrapped in parentheses, used only when the record's constructor
        /// arguments are written.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_0 =
            new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork+DescriptorTables", "(Descriptors)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_1 =
            new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork+DescriptorTables", "(Appearances)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_2 =
            new("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork+DescriptorTables", "(Orientations)");

        /// <summary>
        /// Each value is written twice: first under the argument keys, then, through the own-fields
        /// writer, again under the member keys. A reader of this record must consume six values in
        /// that order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_0);
            __writer.Write(this.Descriptors);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_1);
            __writer.Write(this.Appearances);
            __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_2);
            __writer.Write(this.Orientations);
            __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_0);
            __writer.Write(this.Descriptors);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_1);
            __writer.Write(this.Appearances);
            __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_2);
            __writer.Write(this.Orientations);
        }

        private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_0, this.Descriptors);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_1, this.Appearances);
            __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables_2, this.Orientations);
        }

        /// <summary>
        /// Visiting covers only the record's own three properties, in the same order they are
        /// written.
        /// </summary>
        private void __StateVisit_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, registration stops here and skips the node as well as the
            // enum and map registrations below.
            if (!__registry.Begin(typeof(DescriptorTables)))
            {
                return;
            }

            // Registers the record's writer, a factory that rebuilds it from a reader, and its
            // visitor under its full nested name.
            __registry.Node(
                new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork+DescriptorTables"),
                (IStateGraphWriter __writer, DescriptorTables __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables(__writer);
                },
                (IStateGraphReader __reader) =>
                {
                    // Rebuilds through a reader-taking constructor, passing a default restore
                    // value.
                    return new DescriptorTables(__reader, default);
                },
                (DescriptorTables __value, IStateGraphVisitor __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_DescriptorTables(__visitor);
                });
            // The record holds plain read-only dictionaries, so its maps are registered with Map,
            // unlike the outer class, which registers FrozenDictionary.
            __registry.Enum<SamusProjectileDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"));
            __registry.Map<SamusProjectileDirection, SpritePart>();
            __registry.Enum<SamusArmCannonCoverOrientation>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverOrientation"));
            __registry.Map<SamusProjectileDirection, SamusArmCannonCoverOrientation>();
        }
    }

    /// <summary>
    /// Unlike DescriptorTables, the outer class writes no constructor-argument block; its restore
    /// order is just its own three fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork(__writer);
    }

    /// <summary>
    /// The order appearances, orientations, Descriptors must match the reader constructor below;
    /// reordering either side breaks restoring.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_0);
        __writer.Write(this.appearances);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_1);
        __writer.Write(this.orientations);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_2);
        __writer.Write(this.Descriptors);
    }

    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_0, this.appearances);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_1, this.orientations);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_2, this.Descriptors);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork(__visitor);
    }

    /// <summary>
    /// Restoring bypasses LoadPlacement, so none of its checks run on restored data.
    /// </summary>
    [SetsRequiredMembers]
    private SamusArmCannonSourceArtwork(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any field is read, and the fields are then
        // read in the order they were written.
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_0);
        // Read directly as frozen maps, which matches the FrozenDictionary types registered below.
        this.appearances = __reader.Read<FrozenDictionary<SamusProjectileDirection, SpritePart>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_1);
        this.orientations = __reader.Read<FrozenDictionary<SamusProjectileDirection, SamusArmCannonCoverOrientation>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork_2);
        this.Descriptors = __reader.Read<SamusArmCannonDescriptors>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusArmCannonSourceArtwork)))
        {
            return;
        }

        __registry.Node(
            new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork"),
            (IStateGraphWriter __writer, SamusArmCannonSourceArtwork __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork(__writer);
            },
            (IStateGraphReader __reader) =>
            {
                return new SamusArmCannonSourceArtwork(__reader, default);
            },
            (SamusArmCannonSourceArtwork __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_SamusArmCannonSourceArtwork(__visitor);
            });
        __registry.Enum<SamusProjectileDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"));
        __registry.FrozenDictionary<SamusProjectileDirection, SpritePart>();
        __registry.Enum<SamusArmCannonCoverOrientation>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverOrientation"));
        __registry.FrozenDictionary<SamusProjectileDirection, SamusArmCannonCoverOrientation>();
        // The static Options field is of this type; it is registered with Unheld rather than as a
        // node.
        __registry.Unheld<JsonSerializerOptions>();
        // Registering the outer class also registers the nested record, which LoadPlacement
        // returns.
        DescriptorTables.__StateRegister(__registry);
        // Registers the static LoadPlacement under its full signature name. The factory hands back
        // the method only when the target is null and returns null for any instance target.
        __registry.Method<System.Func<System.IO.Stream, SamusArmCannonSourceArtwork.DescriptorTables>>(
            "SuperMetroid.AssetExtraction.Samus.SamusArmCannonSourceArtwork::LoadPlacement(System.IO.Stream)",
            (object __target) =>
            {
                if (__target != null)
                {
                    return null;
                }

                return LoadPlacement;
            });
    }
}
