/*
 * Holds one placed run of HUD message text (its row, column, width, alignment, string and palette)
 * and saves and restores it through the state graph. The registry hook installs a writer, a
 * reader-driven constructor and a visitor for the type, and also registers the alignment enum.
 * Writing and reading both walk the same six field keys in the same order, so the two sequences
 * have to change together. The visitor only reports Text, the one reference-typed member.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Hud;

public sealed partial record GameplayMessageTextRegion : IStateGraphNode
{
    /// <summary>
    /// Field keys, one per property. The writer and the reader pass the same key instance for each
    /// slot, and the string pair names the owning type and the member.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_0 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion", "Row");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_1 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion", "Column");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_2 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion", "Width");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_3 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion", "Alignment");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_4 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion", "Text");

    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_5 = new StateGraphField("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion", "Palette");

    public required int Row { get; init; }

    public required int Column { get; init; }

    public required int Width { get; init; }

    /// <summary>
    /// The converter applies only to System.Text.Json; the state graph path writes Alignment with
    /// WriteEnum instead.
    /// </summary>
    [JsonConverter(typeof(GameplayMessageTextAlignmentJsonConverter))]
    public required GameplayMessageTextAlignment Alignment { get; init; }

    public required string Text { get; init; }

    public required int Palette { get; init; }

    /// <summary>
    /// Entry point that the registered write delegate calls; with no base state to write first, it
    /// simply forwards to the own-fields writer.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion(IStateGraphWriter __writer)
    {
        // Declares six fields up front; this count, and the key order that follows, must match
        // what the reading constructor consumes.
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_0);
        __writer.WriteScalar<int>(Row);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_1);
        __writer.WriteScalar<int>(Column);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_2);
        __writer.WriteScalar<int>(Width);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_3);
        __writer.WriteEnum<GameplayMessageTextAlignment>(Alignment);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_4);
        __writer.Write(Text);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_5);
        __writer.WriteScalar<int>(Palette);
    }

    /// <summary>
    /// Only Text is reported as a child; the four ints and the enum are values with nothing to
    /// walk.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_4, Text);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion(__visitor);
    }

    /// <summary>Creates an uninitialized instance for owned state restoration.</summary>
    public GameplayMessageTextRegion()
    {
    }

    /// <summary>Initializes writable readback state directly from a graph.</summary>
    [SetsRequiredMembers]
    private GameplayMessageTextRegion(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Hands the new instance to the reader before any field is read, then consumes the six
        // keys in write order, assigning each property as it goes. SetsRequiredMembers lets the
        // registered factory call this constructor without an object initializer for the required
        // properties.
        __reader.Created(this);
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_0);
        Row = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_1);
        Column = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_2);
        Width = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_3);
        Alignment = __reader.ReadEnum<GameplayMessageTextAlignment>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_4);
        Text = __reader.Read<string>();
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion_5);
        Palette = __reader.ReadScalar<int>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration proceeds only when Begin returns true; otherwise this call registers
        // neither the node nor the enum below.
        if (!__registry.Begin(typeof(GameplayMessageTextRegion)))
        {
            return;
        }

        // Registers the write, create and visit delegates under the full type name; the last
        // argument, which carries a shape string for the definition struct, is null here.
        __registry.Node<GameplayMessageTextRegion>(new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextRegion"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion(__writer);
        }, (__reader) =>
        {
            return new GameplayMessageTextRegion(__reader, default(StateGraphRestore));
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_AssetExtraction_Hud_GameplayMessageTextRegion(__visitor);
        }, null);
        // Also registers the alignment enum, since the writer and constructor store Alignment as
        // an enum value.
        __registry.Enum<GameplayMessageTextAlignment>(new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageTextAlignment"), false);
    }
}
