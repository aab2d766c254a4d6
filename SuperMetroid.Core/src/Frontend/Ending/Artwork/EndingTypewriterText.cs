/*
 * Holds the character lists of the ending's two typed messages and hands out the one asked for as
 * a read-only span in typing order. The public constructor rejects default arrays; a second
 * constructor rebuilds the object from a state graph reader, reading the two arrays in the same
 * order the writer emits them. Registration gives the registry a writer, that reader constructor
 * and a visitor that reports each array as a child, with no schema string.
 */
using System.Collections.Immutable;
using System;
using System.Diagnostics.CodeAnalysis;
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
public sealed class EndingTypewriterText : IStateGraphNode
{
/// <summary>
/// Both arrays are set once in a constructor and never replaced, so spans returned by CharactersOf
/// stay valid for the object's lifetime.
/// </summary>
private readonly ImmutableArray<EndingTextCharacter> itemPercentage;
private readonly ImmutableArray<EndingTextCharacter> finalMessage;
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText_0 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterText", "itemPercentage");
private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText_1 = new StateGraphField("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterText", "finalMessage");
public EndingTypewriterText(ImmutableArray<EndingTextCharacter> itemPercentage, ImmutableArray<EndingTextCharacter> finalMessage)
{
// IsDefault catches only uninitialized arrays; an empty array passes, and CharactersOf then
// returns an empty span for it.
if (itemPercentage.IsDefault || finalMessage.IsDefault)
throw new ArgumentException("The ending's typewriter needs both of its sequences.");
this.itemPercentage = itemPercentage;
this.finalMessage = finalMessage;
}
/// <summary>The characters of one of the ending's messages, in typing order.</summary>
public ReadOnlySpan<EndingTextCharacter> CharactersOf(EndingTextSequence sequence) =>
sequence switch
{
EndingTextSequence.ItemPercentage => itemPercentage.AsSpan(),
EndingTextSequence.FinalMessage => finalMessage.AsSpan(),
_ => throw new ArgumentOutOfRangeException(nameof(sequence), sequence, null)
};
/// <summary>
/// The restore order here is just the object's own fields, since no constructor arguments are
/// written separately.
/// </summary>
private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText(IStateGraphWriter __writer)
{
__StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText(__writer);
}
private void __StateWriteOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText(IStateGraphWriter __writer)
{
// Two Field/Write pairs follow, itemPercentage before finalMessage; the reading constructor reads
// them in the same order.
__writer.Fields(2);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText_0);
__writer.WriteValue<ImmutableArray<EndingTextCharacter>>(itemPercentage);
__writer.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText_1);
__writer.WriteValue<ImmutableArray<EndingTextCharacter>>(finalMessage);
}
private void __StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText(IStateGraphVisitor __visitor)
{
__visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText_0, itemPercentage);
__visitor.Child(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText_1, finalMessage);
}
private void __StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText(IStateGraphVisitor __visitor)
{
__StateVisitOwn_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText(__visitor);
}
[SetsRequiredMembers]
private EndingTypewriterText(IStateGraphReader __reader, StateGraphRestore __restore)
{
// The instance is handed to the reader before either array is read.
__reader.Created(this);
__reader.Fields(2);
__reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText_0);
itemPercentage = __reader.Read<ImmutableArray<EndingTextCharacter>>();
__reader.Field(__StateField_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText_1);
finalMessage = __reader.Read<ImmutableArray<EndingTextCharacter>>();
}
void IStateGraphNode.Describe(IStateGraphRegistry __registry)
{
__StateRegister(__registry);
}
internal static void __StateRegister(IStateGraphRegistry __registry)
{
if (!__registry.Begin(typeof(EndingTypewriterText)))
return;
__registry.Node<EndingTypewriterText>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterText"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText(__writer), __reader => new EndingTypewriterText(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Ending_Artwork_EndingTypewriterText(__visitor), null);
// Registers the ImmutableArray<EndingTextCharacter> shape that both fields are written and read
// as.
__registry.ImmutableArray<EndingTextCharacter>();
}
}
