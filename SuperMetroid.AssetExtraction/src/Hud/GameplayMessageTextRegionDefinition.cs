/*
 * Describes the fixed placement of a HUD message text region (row, column, width and alignment) as
 * a value that the state graph can save and rebuild. Its write path emits the four values twice:
 * first as arguments under parenthesized keys, then as ordinary fields under plain keys. The
 * registry hook installs that writer, a reader-backed factory and an empty visit, together with a
 * shape string listing all eight entries and the alignment enum.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Hud;

public readonly partial record struct GameplayMessageTextRegionDefinition(int Row, int Column, int Width, GameplayMessageTextAlignment Alignment) : IStateGraphNode
{
    /// <summary>
    /// Plain member keys, used only by the own-fields block.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_0 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition", "Row");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_1 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition", "Column");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_2 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition", "Width");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_3 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition", "Alignment");

    /// <summary>
    /// Argument keys, parenthesized to keep them apart from the member keys; they label the first
    /// block, which the write path emits ahead of the member fields.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_0 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition", "(Row)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_1 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition", "(Column)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_2 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition", "(Width)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_3 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition", "(Alignment)");

    /// <summary>
    /// Writes a four-field block of argument values, then appends the own-fields block. For
    /// example, Row 3, Column 1, Width 30 comes out as 3, 1, 30 and the alignment in the first
    /// block, then the same four values again in the second.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_0);
        __writer.WriteScalar<int>(Row);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_1);
        __writer.WriteScalar<int>(Column);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_2);
        __writer.WriteScalar<int>(Width);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_3);
        __writer.WriteEnum<GameplayMessageTextAlignment>(Alignment);
        // The own-fields block must come after the argument block; the shape string registered
        // below lists the keys in this order.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition(IStateGraphWriter __writer)
    {
        // Separate count for the second block; both blocks carry exactly four keys.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_0);
        __writer.WriteScalar<int>(Row);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_1);
        __writer.WriteScalar<int>(Column);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_2);
        __writer.WriteScalar<int>(Width);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition_3);
        __writer.WriteEnum<GameplayMessageTextAlignment>(Alignment);
    }

    /// <summary>
    /// Empty because every member is an int or an enum, which leaves no child nodes to report.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Called by the registered visit delegate; it only forwards to the own-members visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Nothing below runs unless Begin returns true for this type.
        if (!__registry.Begin(typeof(GameplayMessageTextRegionDefinition)))
        {
            return;
        }

        // The factory hands the reader to a constructor that takes it plus a default restore
        // value. The final string records the type name followed by each key and its type,
        // argument keys first, matching the two write blocks.
        __registry.Node<GameplayMessageTextRegionDefinition>(new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition(__writer);
        }, (__reader) =>
        {
            return new GameplayMessageTextRegionDefinition(__reader, default(StateGraphRestore));
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegionDefinition(__visitor);
        }, "SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegionDefinition{(Row):int;(Column):int;(Width):int;(Alignment):SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment;Row:int;Column:int;Width:int;Alignment:SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment;}");
        // Registers the alignment enum used by both Alignment entries.
        __registry.Enum<GameplayMessageTextAlignment>(new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment"), false);
    }
}
