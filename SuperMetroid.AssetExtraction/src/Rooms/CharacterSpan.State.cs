/*
 * Lets a CharacterSpan, made of a background character set plus a first index and a count, be
 * written, read back and walked as a state-graph node. Registration gives the registry a writer, a
 * reader, a visitor and a text shape; the reader builds the value through a constructor that takes
 * the reader and a default StateGraphRestore. The writer emits the three values first as
 * constructor arguments and then again as the record's own fields. The visitor has nothing to
 * walk, since the three members are an enum and two integers.
 */
using System;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

internal readonly partial record struct CharacterSpan(
  BgCharacterSet Set,
  int            First,
  int            Count) : IStateGraphNode
{
  /// <summary>
  /// Writes the argument set, named "(Set)", "(First)" and "(Count)", in constructor order, then
  /// appends the own-field set. A span with Set S, First 4 and Count 2 therefore goes out as S, 4,
  /// 2 and then S, 4, 2 again.
  /// </summary>
  private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_CharacterSpan(IStateGraphWriter __writer)
  {
    __writer.Fields(3);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_0);
    __writer.WriteEnum<BgCharacterSet>(Set);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_1);
    __writer.WriteScalar<int>(First);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_2);
    __writer.WriteScalar<int>(Count);
    __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_CharacterSpan(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_CharacterSpan(IStateGraphWriter __writer)
  {
    __writer.Fields(3);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_0);
    __writer.WriteEnum<BgCharacterSet>(Set);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_1);
    __writer.WriteScalar<int>(First);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_2);
    __writer.WriteScalar<int>(Count);
  }

  /// <summary>
  /// Left empty because none of the three members is a child node to visit.
  /// </summary>
  private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_CharacterSpan(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_CharacterSpan(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_CharacterSpan(__visitor);
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    __StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if(!__registry.Begin(typeof(CharacterSpan)))
    {
      return;
    }
    // The shape string lists the parenthesized argument fields before the plain fields, in the
    // same order the writer emits them.
    __registry.Node<CharacterSpan>(
      new StateGraphName("SuperMetroid.AssetExtraction.Rooms.CharacterSpan"),
      (IStateGraphWriter __writer, CharacterSpan __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_CharacterSpan(__writer),
      (IStateGraphReader __reader) => new CharacterSpan(__reader, default(StateGraphRestore)),
      (CharacterSpan __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_CharacterSpan(__visitor),
      "SuperMetroid.AssetExtraction.Rooms.CharacterSpan{(Set):SuperMetroid.AssetExtraction.Video.BgCharacterSet;(First):int;(Count):int;Set:SuperMetroid.AssetExtraction.Video.BgCharacterSet;First:int;Count:int;}");
    // The enum used by Set is registered after the node itself.
    __registry.Enum<BgCharacterSet>(new StateGraphName("SuperMetroid.AssetExtraction.Video.BgCharacterSet"));
  }

  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_0 = new("SuperMetroid.AssetExtraction.Rooms.CharacterSpan", "Set");
  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_1 = new("SuperMetroid.AssetExtraction.Rooms.CharacterSpan", "First");
  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_2 = new("SuperMetroid.AssetExtraction.Rooms.CharacterSpan", "Count");
  /// <summary>
  /// Parenthesized names tag the constructor-argument copies so they stay apart from the same-named
  /// own fields above.
  /// </summary>
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_0 = new("SuperMetroid.AssetExtraction.Rooms.CharacterSpan", "(Set)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_1 = new("SuperMetroid.AssetExtraction.Rooms.CharacterSpan", "(First)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_CharacterSpan_2 = new("SuperMetroid.AssetExtraction.Rooms.CharacterSpan", "(Count)");
}
