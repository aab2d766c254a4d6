/*
 * Places one sprite-sheet frame at a room-pixel point with a given shading, and lets the state
 * graph write, visit and register it. Writing records the three constructor arguments first and
 * then the same three values under their property field names. Visiting reports the picture and
 * the shading, but not the point. Registration also registers the position type, so the point
 * written as a value can be handled.
 */
namespace SuperMetroid.Core.Assets;

using SuperMetroid.Core.Spatial;

public sealed partial record PerspectiveFloorScenery(
   SpriteSheetFrame Picture,
   Position16<RoomPixels> Point,
   PictureShading Shading
   ) : IStateGraphNode {
   /// <summary>
   /// The field count of 3 must match the three Field and Write pairs that follow.
   /// </summary>
   private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_PerspectiveFloorScenery(IStateGraphWriter __writer) {
      __writer.Fields(3);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_0);
      __writer.Write(Picture);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_1);
      // The point is written with WriteValue, while the picture and shading use Write.
      __writer.WriteValue(Point);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_2);
      __writer.Write(Shading);
      __StateWriteOwn_SuperMetroid_Core_Assets_PerspectiveFloorScenery(__writer);
   }
   /// <summary>
   /// Repeats the same three values under the property field names that the visitor below also
   /// uses.
   /// </summary>
   private void __StateWriteOwn_SuperMetroid_Core_Assets_PerspectiveFloorScenery(IStateGraphWriter __writer) {
      __writer.Fields(3);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_0);
      __writer.Write(Picture);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_1);
      __writer.WriteValue(Point);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_2);
      __writer.Write(Shading);
   }
   /// <summary>
   /// The point is passed over here, so a walk of the graph reaches only the picture and the
   /// shading.
   /// </summary>
   private void __StateVisitOwn_SuperMetroid_Core_Assets_PerspectiveFloorScenery(IStateGraphVisitor __visitor) {
      __visitor.Child(__StateField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_0, Picture);
      __visitor.Child(__StateField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_2, Shading);
   }
   private void __StateVisit_SuperMetroid_Core_Assets_PerspectiveFloorScenery(IStateGraphVisitor __visitor) {
      __StateVisitOwn_SuperMetroid_Core_Assets_PerspectiveFloorScenery(__visitor);
   }

   void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
   /// <summary>
   /// The reader-based constructor rebuilds the scenery when restoring; the position type is
   /// registered only after this type's own registration.
   /// </summary>
   internal static void __StateRegister(IStateGraphRegistry __registry) {
      if (!__registry.Begin(typeof(PerspectiveFloorScenery))) return;
      __registry.Node<PerspectiveFloorScenery>(new("SuperMetroid.Core.Assets.PerspectiveFloorScenery", Array.Empty<Type>()),
         (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_PerspectiveFloorScenery(__writer),
         __reader => new PerspectiveFloorScenery(__reader, default),
         (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_PerspectiveFloorScenery(__visitor),
         null
      );
      // Registers Position16<RoomPixels>, whose values this type writes with WriteValue.
      Position16<RoomPixels>.__StateRegister(__registry);
   }

   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_0 = new("SuperMetroid.Core.Assets.PerspectiveFloorScenery", "Picture");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_1 = new("SuperMetroid.Core.Assets.PerspectiveFloorScenery", "Point");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_2 = new("SuperMetroid.Core.Assets.PerspectiveFloorScenery", "Shading");
   /// <summary>
   /// The parenthesised names tag the constructor-argument copies written first in restore order.
   /// </summary>
   private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_0 = new("SuperMetroid.Core.Assets.PerspectiveFloorScenery", "(Picture)");
   private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_1 = new("SuperMetroid.Core.Assets.PerspectiveFloorScenery", "(Point)");
   private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_PerspectiveFloorScenery_2 = new("SuperMetroid.Core.Assets.PerspectiveFloorScenery", "(Shading)");
}
