/*
 * A single styled character of the ending's text, placed at a row and column, that can be written
 * to and rebuilt from the state graph. Registration hands the registry a writer, a reader that
 * calls a constructor taking the reader, a visitor and a schema string. Writing goes through the
 * restore-order method, which first writes the four constructor arguments under parenthesized
 * names and then the same four members under their plain names.
 */
using System;
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
public readonly partial record struct EndingTextCharacter(int Row, int Column, EndingTextStyle Style, char Character) : IStateGraphNode
{
/// <summary>
/// Field names for the record's members as properties; the parenthesized set below names the same
/// values as constructor arguments.
/// </summary>
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter", "Row");
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter", "Column");
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_2 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter", "Style");
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_3 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter", "Character");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter", "(Row)");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter", "(Column)");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_2 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter", "(Style)");
private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_3 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter", "(Character)");
/// <summary>
/// Writes the four constructor arguments, then hands over to the members' writer; with Row 3 and
/// Column 5 the stream holds (Row)=3, (Column)=5, (Style), (Character), then Row=3, Column=5,
/// Style, Character, eight values in all.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter(IStateGraphWriter __writer)
{
// The count matches the four Field/Write pairs that follow; keep the two in step when a member is
// added or removed.
__writer.Fields(4);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_0);
__writer.WriteScalar<int>(Row);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_1);
__writer.WriteScalar<int>(Column);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_2);
__writer.WriteEnum<EndingTextStyle>(Style);
__writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_3);
__writer.WriteScalar<char>(Character);
__StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter(__writer);
}
private void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter(IStateGraphWriter __writer)
{
__writer.Fields(4);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_0);
__writer.WriteScalar<int>(Row);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_1);
__writer.WriteScalar<int>(Column);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_2);
__writer.WriteEnum<EndingTextStyle>(Style);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter_3);
__writer.WriteScalar<char>(Character);
}
/// <summary>
/// Nothing is visited, since every member is an int, an enum or a char and none of them is a child
/// node.
/// </summary>
private void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter(IStateGraphVisitor __visitor)
{
}
private void __StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter(IStateGraphVisitor __visitor)
{
__StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter(__visitor);
}
void IStateGraphNode.Describe(IStateGraphRegistry __registry)
{
__StateRegister(__registry);
}
internal static void __StateRegister(IStateGraphRegistry __registry)
{
if (!__registry.Begin(typeof(EndingTextCharacter)))
return;
// The schema string lists the parenthesized argument fields before the plain member fields, the
// same order the restore-order writer emits them, so a change to the write order has to be
// mirrored in this string.
__registry.Node<EndingTextCharacter>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter(__writer), __reader => new EndingTextCharacter(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTextCharacter(__visitor), "SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter{(Row):int;(Column):int;(Style):SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle;(Character):char;Row:int;Column:int;Style:SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle;Character:char;}");
// The Style enum is registered here as well, so its values carry a name in the graph.
__registry.Enum<EndingTextStyle>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle"));
}
}
