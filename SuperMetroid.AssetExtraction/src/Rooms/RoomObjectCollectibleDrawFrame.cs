/*
 * Holds one collectible draw together with its collision type and string ID, as a record struct
 * that can be written to, read from and walked in a state graph. Writing emits the three values
 * twice: first under argument labels such as (Draw), then under the plain field names. This
 * matches the six entries in the signature string given to the registry. Walking reports only Id
 * as a child; the other two values are enums. __StateRegister registers the node's writer, reader
 * and visitor, along with both enum types it uses.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

internal readonly partial record struct RoomObjectCollectibleDrawFrame(
  CollectibleDraw Draw,
  RoomCollisionType Collision,
  string Id
) : IStateGraphNode
{
  /// <summary>
  /// This is the writer the registry calls. The argument-labelled group comes first and the
  /// own-field group follows, so a reader sees (Draw), (Collision), (Id) before Draw, Collision,
  /// Id.
  /// </summary>
  private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame(
    IStateGraphWriter __writer
  )
  {
    // Each write method declares its own count of three before writing its entries.
    __writer.Fields(3);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_0);
    __writer.WriteEnum(Draw);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_1);
    __writer.WriteEnum(Collision);
    __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_2);
    __writer.Write(Id);
    __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame(
    IStateGraphWriter __writer
  )
  {
    __writer.Fields(3);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_0);
    __writer.WriteEnum(Draw);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_1);
    __writer.WriteEnum(Collision);
    __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_2);
    __writer.Write(Id);
  }

  private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame(
    IStateGraphVisitor __visitor
  )
  {
    // Only Id is passed to the visitor, and the signature marks it as &string. Draw and Collision
    // are enums and are written by value.
    __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_2, Id);
  }

  private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame(
    IStateGraphVisitor __visitor
  )
  {
    __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame(__visitor);
  }

  /// <summary>
  /// Describing the node registers it through the same static method that other classes call.
  /// </summary>
  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    __StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // When Begin returns false, nothing further is registered, including the two enums below.
    if (!__registry.Begin(typeof(RoomObjectCollectibleDrawFrame)))
      return;
    // The reader lambda builds the value through the constructor that takes a reader and a fresh
    // StateGraphRestore. The signature string lists the argument entries before the field entries,
    // in the order the writer emits them. If the write order changed without a matching signature
    // change, the two would disagree.
    __registry.Node<RoomObjectCollectibleDrawFrame>(
      new StateGraphName(
        "SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame"
      ),
      (IStateGraphWriter __writer, RoomObjectCollectibleDrawFrame __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame(__writer),
      (IStateGraphReader __reader) => new RoomObjectCollectibleDrawFrame(__reader, new StateGraphRestore()),
      (RoomObjectCollectibleDrawFrame __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame(__visitor),
      """SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame{(Draw):SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw;(Collision):SuperMetroid.Core.Rooms.LevelData.RoomCollisionType;(Id):&string;Draw:SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw;Collision:SuperMetroid.Core.Rooms.LevelData.RoomCollisionType;Id:&string;}"""
    );
    // Registers the enum types of Draw and Collision alongside the node.
    __registry.Enum<CollectibleDraw>(
      new StateGraphName(
        "SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw"
      ),
      false
    );
    __registry.Enum<RoomCollisionType>(
      new StateGraphName(
        "SuperMetroid.Core.Rooms.LevelData.RoomCollisionType"
      ),
      false
    );
  }

  /// <summary>
  /// Descriptors for the own-field group. As static readonly fields they are set before any static
  /// field is first used, so their place below the methods does not matter.
  /// </summary>
  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_0 =
    new("SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame", "Draw");
  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_1 =
    new("SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame", "Collision");
  private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_2 =
    new("SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame", "Id");
  /// <summary>
  /// Argument labels wrap the field name in parentheses, which keeps the two groups distinct while
  /// they hold the same values.
  /// </summary>
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_0 =
    new("SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame", "(Draw)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_1 =
    new("SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame", "(Collision)");
  private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Rooms_RoomObjectCollectibleDrawFrame_2 =
    new("SuperMetroid.AssetExtraction.Rooms.RoomObjectCollectibleDrawFrame", "(Id)");
}
