/*
 * Holds the enemy sheet manifest: a version number, three string-keyed dictionaries and one
 * standard artwork entry, all readable and writable through the state-graph interfaces.
 * Registration gives the registry a writer, a factory built on the private reading constructor,
 * and a visitor. The writer and the reading constructor walk the same five fields in the same
 * order, so a change to one must be matched in the other.
 */
using SuperMetroid.Core;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.AssetExtraction.Enemies;

internal sealed partial record EnemySheetManifestDocument : IStateGraphNode
{
    /// <summary>
    /// Each field descriptor pairs the type's full name with a member name, and the writer and
    /// reader both use it to tag the value that follows.
    /// </summary>
    private static readonly StateGraphField __StateField_0 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument", "Version");
    private static readonly StateGraphField __StateField_1 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument", "Variants");
    private static readonly StateGraphField __StateField_2 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument", "SpawnedVariants");
    private static readonly StateGraphField __StateField_3 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument", "Standard");
    private static readonly StateGraphField __StateField_4 = new("SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument", "Populations");

    public required int Version { get; init; }
    public required Dictionary<string, EnemyVariantDocument> Variants { get; init; }
    public required Dictionary<string, SpawnedObjectSheetDocument> SpawnedVariants { get; init; }
    public required PopulationArtworkDocument Standard { get; init; }
    public required Dictionary<string, PopulationArtworkDocument> Populations { get; init; }

    public EnemySheetManifestDocument()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets this constructor stand in for an object initializer, so it has to
    /// assign every required property, which it does here for all five.
    /// </summary>
    [SetsRequiredMembers]
    private EnemySheetManifestDocument(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Created is reported before any field is read, ahead of the nested Read calls for the
        // child objects.
        __reader.Created(this);
        // The count of 5 matches the count written by __StateWriteOwn and the number of Field and
        // Read pairs below.
        __reader.Fields(5);
        __reader.Field(__StateField_0);
        Version = __reader.ReadScalar<int>();
        __reader.Field(__StateField_1);
        Variants = __reader.Read<Dictionary<string, EnemyVariantDocument>>();
        __reader.Field(__StateField_2);
        SpawnedVariants = __reader.Read<Dictionary<string, SpawnedObjectSheetDocument>>();
        __reader.Field(__StateField_3);
        Standard = __reader.Read<PopulationArtworkDocument>();
        __reader.Field(__StateField_4);
        Populations = __reader.Read<Dictionary<string, PopulationArtworkDocument>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, none of the registration calls below run.
        if (!__registry.Begin(typeof(EnemySheetManifestDocument)))
            return;
        __registry.Node<EnemySheetManifestDocument>(
            new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySheetManifestDocument", Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder(__writer),
            __reader => new EnemySheetManifestDocument(__reader, default),
            (__value, __visitor) => __value.__StateVisit(__visitor),
            null);
        // The three dictionary shapes used by the properties are registered together with the node
        // type.
        __registry.Dictionary<string, EnemyVariantDocument>();
        __registry.Dictionary<string, SpawnedObjectSheetDocument>();
        __registry.Dictionary<string, PopulationArtworkDocument>();
    }

    private void __StateWriteRestoreOrder(IStateGraphWriter __writer) => __StateWriteOwn(__writer);

    private void __StateWriteOwn(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateField_0);
        __writer.WriteScalar(Version);
        __writer.Field(__StateField_1);
        __writer.Write(Variants);
        __writer.Field(__StateField_2);
        __writer.Write(SpawnedVariants);
        __writer.Field(__StateField_3);
        __writer.Write(Standard);
        __writer.Field(__StateField_4);
        __writer.Write(Populations);
    }

    private void __StateVisitOwn(IStateGraphVisitor __visitor)
    {
        // Version is written as a scalar and is not passed to the visitor, so only the four other
        // members are reported as children.
        __visitor.Child(__StateField_1,Variants);
        __visitor.Child(__StateField_2,SpawnedVariants);
        __visitor.Child(__StateField_3,Standard);
        __visitor.Child(__StateField_4,Populations);
    }

    private void __StateVisit(IStateGraphVisitor __visitor) => __StateVisitOwn(__visitor);
}
