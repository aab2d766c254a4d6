/*
 * Holds a schema version and four palette tables, each mapping a suit key to rows of RGB5 colors,
 * and makes the record serializable through the state graph. __StateRegister registers a node with
 * three callbacks: the writer emits the five fields as tagged values, the factory rebuilds the
 * record through the private reader constructor, and the visitor reports the four dictionaries as
 * children. The writer and the reader constructor go through the same five field tokens in the
 * same order, so they have to be changed together.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Stores all full-body cycling color tables.</summary>
public sealed partial record SamusFullBodyCycleColorDocument : IStateGraphNode
{
    /// <summary>Gets the schema version.</summary>
    public required int Version { get; init; }

    /// <summary>Gets the Speed Booster palettes.</summary>
    public required Dictionary<string, PaletteRgb5[][]> SpeedBooster { get; init; }

    /// <summary>Gets the active Screw palettes.</summary>
    public required Dictionary<string, PaletteRgb5[][]> ScrewAttack { get; init; }

    /// <summary>Gets the stored Shinespark palettes.</summary>
    public required Dictionary<string, PaletteRgb5[][]> StoredShine { get; init; }

    /// <summary>Gets the active Shinespark palettes.</summary>
    public required Dictionary<string, PaletteRgb5[][]> ActiveShinespark { get; init; }

    /// <summary>
    /// The registered write callback calls this method, which only forwards to the method that
    /// writes this record's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument(__writer);
    }

    /// <summary>
    /// Writes a field count, then writes each property as its field token followed by its value:
    /// Version as a scalar and the dictionaries through the general Write call.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument(IStateGraphWriter __writer)
    {
        // This count must match the five Field calls below and the Fields(5) that the reader
        // constructor expects.
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_0);
        __writer.WriteScalar(Version);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_1);
        __writer.Write(SpeedBooster);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_2);
        __writer.Write(ScrewAttack);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_3);
        __writer.Write(StoredShine);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_4);
        __writer.Write(ActiveShinespark);
    }

    /// <summary>
    /// Only the four dictionaries are reported as children, because Version is a scalar int.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_1, SpeedBooster);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_2, ScrewAttack);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_3, StoredShine);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_4, ActiveShinespark);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument(__visitor);
    }

    /// <summary>Initializes a new instance.</summary>
    public SamusFullBodyCycleColorDocument()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets this constructor create the record without an object initializer,
    /// because it assigns all five required properties itself from the reader.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusFullBodyCycleColorDocument(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any of its fields is read.
        __reader.Created(this);
        // Tokens and values are read in the writer's order: Version, SpeedBooster, ScrewAttack,
        // StoredShine, ActiveShinespark. Any reordering here or in the writer must be made on both
        // sides.
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_0);
        this.Version = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_1);
        this.SpeedBooster = __reader.Read<Dictionary<string, PaletteRgb5[][]>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_2);
        this.ScrewAttack = __reader.Read<Dictionary<string, PaletteRgb5[][]>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_3);
        this.StoredShine = __reader.Read<Dictionary<string, PaletteRgb5[][]>>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_4);
        this.ActiveShinespark = __reader.Read<Dictionary<string, PaletteRgb5[][]>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns without registering anything below.
        if (!__registry.Begin(typeof(SamusFullBodyCycleColorDocument)))
        {
            return;
        }

        // Registers the type under its full name together with the write, create and visit
        // callbacks. The create callback passes default as the restore argument, and no packed
        // schema is given.
        __registry.Node<SamusFullBodyCycleColorDocument>(new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorDocument"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument(__writer);
        }, __reader => new SamusFullBodyCycleColorDocument(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument(__visitor);
        }, packedSchema: null);
        // The field type Dictionary<string, PaletteRgb5[][]> is built from these types, so the row
        // array, the array of rows and the dictionary are each registered, innermost first.
        __registry.Array<PaletteRgb5>();
        __registry.Array<PaletteRgb5[]>();
        __registry.Dictionary<string, PaletteRgb5[][]>();
    }

    /// <summary>
    /// Each token pairs the full type name with the property name taken from nameof. Renaming a
    /// property therefore changes both what the writer emits and what the reader expects.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_0 = new("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorDocument", nameof(Version));
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_1 = new("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorDocument", nameof(SpeedBooster));
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_2 = new("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorDocument", nameof(ScrewAttack));
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_3 = new("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorDocument", nameof(StoredShine));
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Samus_SamusFullBodyCycleColorDocument_4 = new("SuperMetroid.AssetExtraction.Samus.SamusFullBodyCycleColorDocument", nameof(ActiveShinespark));
}
