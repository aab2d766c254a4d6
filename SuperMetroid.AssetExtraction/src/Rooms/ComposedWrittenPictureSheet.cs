/*
 * Holds one written picture layer together with its tileset, its composed sprite sheet and the
 * appearance inputs keyed by string, and makes that bundle a node in the state graph. Registration
 * gives the registry a name, a writer delegate, a reader delegate that passes the reader to a
 * constructor, and a visitor delegate. The writer first emits the four members as argument fields,
 * then emits them again as own fields. Only Sheet and Inputs are reported to visitors as children.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.LevelData;
using System.Collections.Concurrent;
using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>A written picture layer with its tileset, its composed sprite sheet and the appearance
/// inputs it was composed from.</summary>
internal sealed partial record ComposedWrittenPictureSheet(
    WrittenPictureLayer Layer,
    TilesetDefinition Tileset,
    ComposedSpriteSheet Sheet,
    IReadOnlyDictionary<string, ImmutableArray<AppearanceInput>> Inputs)
    : IStateGraphNode
{
    /// <summary>
    /// Writes every member twice. The first block goes under the parenthesized argument descriptors
    /// and the second under the plain descriptors. The reader delegate builds the record from this
    /// stream through a constructor, so reordering or dropping a write here changes what that
    /// constructor receives.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Announces the count of fields in the block. It must match the four Field calls that
        // follow.
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_0);
        // Layer is written through the enum path. It can be written that way because registration
        // also enrols WrittenPictureLayer as an enum.
        __writer.WriteEnum(Layer);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_1);
        // Tileset goes through WriteValue, while Sheet and Inputs go through Write. Tileset is
        // also left out of the visitor's children.
        __writer.WriteValue(Tileset);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_2);
        __writer.Write(Sheet);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_3);
        // Inputs is a string-keyed map of immutable arrays. It relies on the Map and
        // ImmutableArray registrations made in __StateRegister.
        __writer.Write(Inputs);
        // The own-field block must come after the argument block so the two stay in the order
        // described above.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet(__writer);
    }

    /// <summary>
    /// Writes the same four members, in the same order, under the plain member-name descriptors.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_0);
        __writer.WriteEnum(Layer);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_1);
        __writer.WriteValue(Tileset);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_2);
        __writer.Write(Sheet);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_3);
        __writer.Write(Inputs);
    }

    /// <summary>
    /// Reports only Sheet and Inputs as children. Layer and Tileset are not walked by a visitor.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_2, Sheet);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_3, Inputs);
    }

    /// <summary>
    /// Entry point used by the registered visitor delegate. It forwards to the own-children walk.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet(__visitor);
    }
    /// <summary>
    /// Interface entry that routes describing to the static registration, so instances and the type
    /// register the same things.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin reports false, registration stops before anything else is recorded.
        if (!__registry.Begin(typeof(ComposedWrittenPictureSheet)))
        {
            return;
        }

        // Registers the node under its full type name with no type arguments, along with the
        // write, read and visit delegates defined in this type.
        __registry.Node(
            new global::SuperMetroid.Core.StateGraphName(
                "SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet",
                global::System.Array.Empty<global::System.Type>()),
            (global::SuperMetroid.Core.IStateGraphWriter __writer, ComposedWrittenPictureSheet __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet(__writer),
            (global::SuperMetroid.Core.IStateGraphReader __reader) =>
                new ComposedWrittenPictureSheet(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
            (ComposedWrittenPictureSheet __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
                __value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet(__visitor));
        // Registers WrittenPictureLayer as an enum because Layer is written through WriteEnum.
        __registry.Enum<global::SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayer>(
            new global::SuperMetroid.Core.StateGraphName(
                "SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayer",
                global::System.Array.Empty<global::System.Type>()),
            false);
        __registry.ImmutableArray<global::SuperMetroid.Core.Rooms.Artwork.AppearanceInput>();
        // Registers the map shape that matches the declared type of Inputs. The registration on
        // the line before covers the map's value arrays.
        __registry.Map<string, global::System.Collections.Immutable.ImmutableArray<global::SuperMetroid.Core.Rooms.Artwork.AppearanceInput>>();
    }

    /// <summary>
    /// Descriptors for the own-field block, one for each member, named exactly after the member.
    /// </summary>
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet", "Layer");
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet", "Tileset");
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet", "Sheet");
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet", "Inputs");
    /// <summary>
    /// Descriptors for the argument block. The parenthesized names keep them distinct from the
    /// own-field descriptors of the same type.
    /// </summary>
    static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet", "(Layer)");
    static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet", "(Tileset)");
    static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet", "(Sheet)");
    static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedWrittenPictureSheet_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Rooms.ComposedWrittenPictureSheet", "(Inputs)");
}
