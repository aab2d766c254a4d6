/*
 * Holds the extracted Samus body artwork pieces in one record and moves it through a state graph.
 * Writing goes through the delegate registered in __StateRegister, which calls
 * __StateWriteRestoreOrder; that method announces six fields, then writes each field tag followed
 * by its value. Reading uses the private constructor, which expects the same count and the same
 * tag order. Visiting reports the same six values as named children. __StateRegister also
 * registers the SamusPoseId enum and the three dictionary shapes the properties use.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Poses;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial record SamusBodyArtworkParts : IStateGraphNode
{
    /// <summary>
    /// Keyed by pose. The int value is stored and restored as-is, through the map shape registered
    /// for SamusPoseId to Int32.
    /// </summary>
    public required IReadOnlyDictionary<SamusPoseId, int>                                          ArtOrigins  { get; init; }
    /// <summary>
    /// Two-level lookup: pose, then an int key, then a decoded frame. Both the inner and the outer
    /// dictionary shapes are registered separately in __StateRegister.
    /// </summary>
    public required IReadOnlyDictionary<SamusPoseId, IReadOnlyDictionary<int, SamusBodyDecodedFrame>> Frames  { get; init; }
    public required SamusSpritemapSources Spritemaps { get; init; }
    public required SamusAtmosphericSourceArtwork            Atmosphere   { get; init; }
    public required SamusDeathSteps DeathSteps { get; init; }
    public required SamusArmCannonSourceArtwork              ArmCannon    { get; init; }

    /// <summary>
    /// Only forwards to the writer of this record's own fields; it is the entry point used by the
    /// registered write delegate.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The count must equal the number of Field/Write pairs below and the Fields(6) the reader
        // constructor checks. Adding a property means changing all three places.
        __writer.Fields(6);
        // Each tag is written just before its value. The order here must match the Read order in
        // the private constructor, or values would be read into the wrong properties.
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_0);
        __writer.Write(ArtOrigins);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_1);
        __writer.Write(Frames);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_2);
        __writer.Write(Spritemaps);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_3);
        __writer.Write(Atmosphere);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_4);
        __writer.Write(DeathSteps);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_5);
        __writer.Write(ArmCannon);
    }

    /// <summary>
    /// Reports the same six properties, with the same field tags and in the same order as the
    /// writer, but with no count call beforehand.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_0, ArtOrigins);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_1, Frames);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_2, Spritemaps);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_3, Atmosphere);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_4, DeathSteps);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_5, ArmCannon);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts(__visitor);
    }

    /// <summary>
    /// Used with object initializers, where the required modifiers force all six properties to be
    /// set.
    /// </summary>
    public SamusBodyArtworkParts()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets the restore path build the record without an initializer. It holds
    /// only because every required property is assigned below.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusBodyArtworkParts(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any field is read, so the reader has it
        // before the nested values are read.
        __reader.Created(this);
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_0);
        // The type arguments of each Read must match the declared property types and the shapes
        // registered in __StateRegister.
        ArtOrigins = __reader.Read<global::System.Collections.Generic.IReadOnlyDictionary<SuperMetroid.Core.Samus.Poses.SamusPoseId, global::System.Int32>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_1);
        Frames = __reader.Read<global::System.Collections.Generic.IReadOnlyDictionary<SuperMetroid.Core.Samus.Poses.SamusPoseId, global::System.Collections.Generic.IReadOnlyDictionary<global::System.Int32, SamusBodyDecodedFrame>>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_2);
        Spritemaps = __reader.Read<SamusSpritemapSources>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_3);
        Atmosphere = __reader.Read<SamusAtmosphericSourceArtwork>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_4);
        DeathSteps = __reader.Read<SamusDeathSteps>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_5);
        ArmCannon = __reader.Read<SamusArmCannonSourceArtwork>();
    }

    /// <summary>
    /// The explicit interface member only forwards to the static registration, so callers holding
    /// just the type can register it too.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, registration stops here, and the node, enum and map entries
        // below are skipped.
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts)))
        {
            return;
        }

        // Registers three delegates under the type's full name: one for writing, one for creating
        // from a reader, and one for visiting children.
        __registry.Node<SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts>(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts"),
            (global::SuperMetroid.Core.IStateGraphWriter __writer, SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts(__writer);
            },
            (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                // The restore argument is passed as default; the constructor does not use it.
                return new global::SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts(__reader, default);
            },
            (global::SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts(__visitor);
            });
        __registry.Enum<SuperMetroid.Core.Samus.Poses.SamusPoseId>(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"),
            false);
        // Matches ArtOrigins.
        __registry.Map<SuperMetroid.Core.Samus.Poses.SamusPoseId, global::System.Int32>();
        // Matches the inner dictionary of Frames.
        __registry.Map<global::System.Int32, global::SuperMetroid.AssetExtraction.Samus.SamusBodyDecodedFrame>();
        // Matches the outer dictionary of Frames, whose values use the shape registered just
        // above.
        __registry.Map<SuperMetroid.Core.Samus.Poses.SamusPoseId, global::System.Collections.Generic.IReadOnlyDictionary<global::System.Int32, global::SuperMetroid.AssetExtraction.Samus.SamusBodyDecodedFrame>>();
    }

    /// <summary>
    /// Each descriptor pairs the record's full name with one property name. Suffixes 0 to 5 follow
    /// the declaration order of the properties, and all three paths (write, read and visit) share
    /// these tags.
    /// </summary>
    static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_0 =
        new("SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts", "ArtOrigins");
    static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_1 =
        new("SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts", "Frames");
    static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_2 =
        new("SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts", "Spritemaps");
    static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_3 =
        new("SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts", "Atmosphere");
    static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_4 =
        new("SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts", "DeathSteps");
    static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusBodyArtworkParts_5 =
        new("SuperMetroid.AssetExtraction.Samus.SamusBodyArtworkParts", "ArmCannon");
}
