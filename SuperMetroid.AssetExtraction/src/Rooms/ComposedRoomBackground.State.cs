/*
 * Lets a ComposedRoomBackground, made of a composed sprite sheet, an Extent16 size in image pixels
 * and a list of background cells, take part in a state graph. Registration gives the registry a
 * writer, a reader that builds the record through a constructor taking the reader, and a visitor.
 * It then registers the Extent16 size type and a sequence of RoomBackgroundCell. The writer emits
 * the three members twice, first as constructor arguments and then as own fields, while the
 * visitor reports only the sheet and the cell list as children.
 */
using Vec = SuperMetroid.Core.Spatial.ImagePixels;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

internal sealed partial record ComposedRoomBackground(
  ComposedSpriteSheet Sheet,
  Extent16<Vec>       Size,
  IReadOnlyList<RoomBackgroundCell> Cells) : IStateGraphNode
{
  /// <summary>
  /// Sheet and Cells go through Write while Size goes through WriteValue, so the size is written as
  /// a value rather than a node. The argument copies come first, then the own fields.
  /// </summary>
  private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground(IStateGraphWriter __writer)
  {
    __writer.Fields(3);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_0);
    __writer.Write(Sheet);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_1);
    __writer.WriteValue<Extent16<Vec>>(Size);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_2);
    __writer.Write(Cells);
    __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground(IStateGraphWriter __writer)
  {
    __writer.Fields(3);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_0);
    __writer.Write(Sheet);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_1);
    __writer.WriteValue<Extent16<Vec>>(Size);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_2);
    __writer.Write(Cells);
  }

  /// <summary>
  /// Size is left out because it is written as a value, not a child node. Sheet and Cells are
  /// reported under their own-field names, not the parenthesized argument names.
  /// </summary>
  private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground(IStateGraphVisitor __visitor)
  {
    __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_0, Sheet);
    __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_2, Cells);
  }

  private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground(IStateGraphVisitor __visitor)
  {
    __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground(__visitor);
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    __StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if(!__registry.Begin(typeof(ComposedRoomBackground)))
    {
      return;
    }
    // The final argument is null here, where CharacterSpan passes a text shape of its fields.
    __registry.Node<ComposedRoomBackground>(
      new StateGraphName("SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground"),
      (IStateGraphWriter __writer, ComposedRoomBackground __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground(__writer),
      (IStateGraphReader __reader) => new ComposedRoomBackground(__reader, default(StateGraphRestore)),
      (ComposedRoomBackground __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground(__visitor),
      null);
    // The size type and the cell-list type are registered after the node, matching the Size and
    // Cells members.
    Extent16<Vec>.__StateRegister(__registry);
    __registry.Sequence<RoomBackgroundCell>();
  }

  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_0 = new("SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground", "Sheet");
  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_1 = new("SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground", "Size");
  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_2 = new("SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground", "Cells");
  /// <summary>
  /// Argument field names are wrapped in parentheses to keep the constructor-argument copies apart
  /// from the own-field entries.
  /// </summary>
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_0 = new("SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground", "(Sheet)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_1 = new("SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground", "(Size)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_ComposedRoomBackground_2 = new("SuperMetroid.AssetExtraction.Rooms.ComposedRoomBackground", "(Cells)");
}
