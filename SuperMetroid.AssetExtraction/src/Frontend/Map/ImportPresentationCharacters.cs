/*
 * Bundles eight character, sprite, font and atlas sets into one record and describes it to a
 * state-graph registry. Registration supplies three paths. A writer emits the values twice: first
 * under the parenthesised argument fields, then under the member fields. A reader rebuilds the
 * record through a constructor taking a reader. A visitor walks the members as children. All three
 * read values from GetStateValues, whose order must match both field tables.
 */
using SuperMetroid.AssetExtraction.Areas.Escape;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.AssetExtraction.Frontend.Title;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

internal sealed partial record ImportPresentationCharacters(MapCharacterArtwork Characters, MapSpriteArtwork Sprites,
EscapeTimerCharacters EscapeTimerTiles, RoomFxBlockAnimationAtlas BlockAnimationAtlas,
WorldMapCharacters WorldCharacters, IntroFontCharacters IntroFont, EndingFontCharacters EndingFont,
TitleGraphicsCharacters TitleGraphics) : IStateGraphNode
{
    /// <summary>
    /// The fully qualified type name tags every field and the node name, tying each field identity
    /// to this type.
    /// </summary>
    private const string StateTypeName = "SuperMetroid.AssetExtraction.Frontend.Map.ImportPresentationCharacters";

    /// <summary>
    /// Member fields, index-aligned with GetStateValues; reordering one without the other would
    /// pair names with the wrong values.
    /// </summary>
    private static readonly StateGraphField[] StateFields =
    {
        new StateGraphField(StateTypeName, "Characters"),
        new StateGraphField(StateTypeName, "Sprites"),
        new StateGraphField(StateTypeName, "EscapeTimerTiles"),
        new StateGraphField(StateTypeName, "BlockAnimationAtlas"),
        new StateGraphField(StateTypeName, "WorldCharacters"),
        new StateGraphField(StateTypeName, "IntroFont"),
        new StateGraphField(StateTypeName, "EndingFont"),
        new StateGraphField(StateTypeName, "TitleGraphics"),
    };

    /// <summary>
    /// Same eight members in the same order, wrapped in parentheses to mark them as the
    /// constructor-argument entries.
    /// </summary>
    private static readonly StateGraphField[] StateArgumentFields =
    {
        new StateGraphField(StateTypeName, "(Characters)"),
        new StateGraphField(StateTypeName, "(Sprites)"),
        new StateGraphField(StateTypeName, "(EscapeTimerTiles)"),
        new StateGraphField(StateTypeName, "(BlockAnimationAtlas)"),
        new StateGraphField(StateTypeName, "(WorldCharacters)"),
        new StateGraphField(StateTypeName, "(IntroFont)"),
        new StateGraphField(StateTypeName, "(EndingFont)"),
        new StateGraphField(StateTypeName, "(TitleGraphics)"),
    };

    private object[] GetStateValues()
    {
        // This order defines the index that both field tables rely on.
        return new object[]
        {
            Characters, Sprites, EscapeTimerTiles, BlockAnimationAtlas,
            WorldCharacters, IntroFont, EndingFont, TitleGraphics,
        };
    }

    private void WriteStateFields(IStateGraphWriter writer, StateGraphField[] fields)
    {
        object[] values = GetStateValues();
        // The count goes ahead of the name/value pairs; with either table this writes 8, then
        // eight field-and-value pairs.
        writer.Fields(fields.Length);
        for (int i = 0; i < fields.Length; i++)
        {
            writer.Field(fields[i]);
            writer.Write(values[i]);
        }
    }

    private void WriteStateInRestoreOrder(IStateGraphWriter writer)
    {
        // Argument fields come first, then the member fields carry the same eight values a second
        // time.
        WriteStateFields(writer, StateArgumentFields);
        WriteStateFields(writer, StateFields);
    }

    private void VisitState(IStateGraphVisitor visitor)
    {
        object[] values = GetStateValues();
        // Only member fields are visited; the argument fields appear solely in the written stream.
        for (int i = 0; i < StateFields.Length; i++)
        {
            visitor.Child(StateFields[i], values[i]);
        }
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        // When Begin returns false, nothing is registered for this type.
        if (!registry.Begin(typeof(ImportPresentationCharacters)))
        {
            return;
        }

        // The node name has no generic type arguments, and restore calls the constructor that
        // takes a reader and a default StateGraphRestore.
        registry.Node<ImportPresentationCharacters>(
            new StateGraphName(StateTypeName, Array.Empty<Type>()),
            new Action<IStateGraphWriter, ImportPresentationCharacters>((writer, value) => value.WriteStateInRestoreOrder(writer)),
            new Func<IStateGraphReader, ImportPresentationCharacters>(reader => new ImportPresentationCharacters(reader, default(StateGraphRestore))),
            new Action<ImportPresentationCharacters, IStateGraphVisitor>((value, visitor) => value.VisitState(visitor)),
            null);
    }
}
