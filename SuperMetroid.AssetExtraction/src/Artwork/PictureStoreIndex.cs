/*
 * Defines the picture store's index record and registers it with the state graph, while also
 * carrying the JSON settings used to read and write the index. Registration adds one node with
 * three callbacks. The writer emits the five properties as constructor-argument entries, then
 * again as own-field entries. The reader rebuilds the record through a constructor overload taking
 * the reader and a StateGraphRestore value. The visitor walks the three non-scalar properties as
 * children.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// The index of the on-disk picture store: the format version, the number of
/// pages, every stored picture's document, and the recolour-region and blend
/// maps. It is read and written as camel-cased, indented JSON.
/// </summary>
internal sealed partial record PictureStoreIndex(
    int Version,
    int PageCount,
    Dictionary<string, StoredPictureDocument> Pictures,
    StoredMapsDocument RecolourRegionMaps,
    StoredMapsDocument BlendMaps) : IStateGraphNode
{
    /// <summary>
    /// The current format number, kept apart from the Version property, which carries whatever
    /// value the index was built or read with.
    /// </summary>
    internal const int FormatVersion = 5;

    /// <summary>
    /// Camel casing maps PageCount to "pageCount". Disallow makes deserialization throw a
    /// JsonException when the JSON holds a property that maps to no member, instead of silently
    /// skipping it.
    /// </summary>
    internal static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        WriteIndented = true,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow
    };

    /// <summary>
    /// Each descriptor pairs the full type name with one member name. These five tag the own-field
    /// block.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_0 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "Version");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_1 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "PageCount");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_2 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "Pictures");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_3 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "RecolourRegionMaps");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_4 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "BlendMaps");
    /// <summary>
    /// The parenthesised names keep the constructor-argument entries distinct from the own-field
    /// entries, even though both blocks hold the same values.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_0 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "(Version)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_1 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "(PageCount)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_2 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "(Pictures)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_3 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "(RecolourRegionMaps)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_4 = new StateGraphField("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", "(BlendMaps)");

    /// <summary>
    /// Writes a block of five argument entries, then appends the own-field block, so each property
    /// is written twice. The reader must consume the entries in this order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_0);
        __writer.WriteScalar<int>(Version);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_1);
        __writer.WriteScalar<int>(PageCount);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_2);
        __writer.Write(Pictures);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_3);
        __writer.Write(RecolourRegionMaps);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_4);
        __writer.Write(BlendMaps);
        // Runs only after all five argument entries, so the own fields follow them in the stream.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex(__writer);
    }

    /// <summary>
    /// Emits the same five values in the same order as the argument block, under the
    /// unparenthesised descriptors.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_0);
        __writer.WriteScalar<int>(Version);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_1);
        __writer.WriteScalar<int>(PageCount);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_2);
        __writer.Write(Pictures);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_3);
        __writer.Write(RecolourRegionMaps);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_4);
        __writer.Write(BlendMaps);
    }

    /// <summary>
    /// Version and PageCount are int scalars with no children, so only the dictionary and the two
    /// map documents are visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_2, Pictures);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_3, RecolourRegionMaps);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex_4, BlendMaps);
    }

    /// <summary>
    /// Delegates entirely to the own-field visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex(__visitor);
    }

    /// <summary>
    /// Forwards to the static registration so an instance can describe its type to a registry.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    [StateGraphRegistrar]
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, registration stops here without adding the node or its
        // dependent types.
        if (!__registry.Begin(typeof(PictureStoreIndex)))
        {
            return;
        }

        // The node gets the restore-order writer, a reader that builds a new record, a static
        // visitor and a null final argument.
        __registry.Node<PictureStoreIndex>(new StateGraphName("SuperMetroid.AssetExtraction.Artwork.PictureStoreIndex", Array.Empty<Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex(__writer);
        }, __reader =>
        {
            return new PictureStoreIndex(__reader, default(StateGraphRestore));
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_AssetExtraction_Artwork_PictureStoreIndex(__visitor);
        }, null);
        // Registers the dictionary shape used by Pictures, so its entries can be written and
        // visited.
        __registry.Dictionary<string, StoredPictureDocument>();
        // Declares JsonSerializerOptions to the registry as unheld, the type of the static
        // JsonOptions field.
        __registry.Unheld<JsonSerializerOptions>();
    }
}
