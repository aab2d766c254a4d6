/*
 * Combines up to two same-sized sprite-sheet frames into one picture, one drawn behind and one in
 * front. Parts yields the frames that are present. Size, and ShowsSomething, which exposes it,
 * give the frames' shared size and reject a pair whose sizes differ. The remaining members
 * describe, write, visit and register the picture for the state graph.
 */
namespace SuperMetroid.Core.Assets;

using System.IO;
using SuperMetroid.Core.Spatial;

public sealed partial record LayeredPicture(
   SpriteSheetFrame? Behind,
   SpriteSheetFrame? InFront
   ) : IStateGraphNode {
   /// <summary>
   /// Yields behind before in front and skips null parts, so it gives zero, one or two frames.
   /// </summary>
   public IEnumerable<SpriteSheetFrame> Parts { get {
      if (Behind is { } behind) yield return behind;
      if (InFront is { } inFront) yield return inFront;
   } }

   private Extent16<ImagePixels>? Size { get {
      // Only a pair that is both present and unequal fails, for example a 16x32 behind frame with
      // a 16x16 in-front frame.
      if (Behind is { } behind && InFront is { } inFront && behind.Size != inFront.Size)
         throw new InvalidDataException($"A picture's behind part is {behind.Size.X}x{behind.Size.Y} and its in-front part {inFront.Size.X}x{inFront.Size.Y}.");

      // With one part the result is that part's size; with none it is null.
      return Behind?.Size ?? InFront?.Size;
   } }

   /// <summary>
   /// Returns false with a default size when neither part is set; a size mismatch throws from Size
   /// instead of returning.
   /// </summary>
   public bool ShowsSomething(out Extent16<ImagePixels> size) {
      if (Size is { } provided) {
         size = provided;
         return true;
      }
      size = default;
      return false;
   }

   /// <summary>
   /// Writes both constructor arguments under the parenthesised field names, then the same two
   /// values again under the property names through the method below.
   /// </summary>
   private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_LayeredPicture(IStateGraphWriter __writer) {
      __writer.Fields(2);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_LayeredPicture_0);
      __writer.Write(Behind);
      __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_LayeredPicture_1);
      __writer.Write(InFront);
      __StateWriteOwn_SuperMetroid_Core_Assets_LayeredPicture(__writer);
   }
   private void __StateWriteOwn_SuperMetroid_Core_Assets_LayeredPicture(IStateGraphWriter __writer) {
      __writer.Fields(2);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_LayeredPicture_0);
      __writer.Write(Behind);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_LayeredPicture_1);
      __writer.Write(InFront);
   }
   /// <summary>
   /// Only the two frames are handed to the visitor, each under its property field name.
   /// </summary>
   private void __StateVisitOwn_SuperMetroid_Core_Assets_LayeredPicture(IStateGraphVisitor __visitor) {
      __visitor.Child(__StateField_SuperMetroid_Core_Assets_LayeredPicture_0, Behind);
      __visitor.Child(__StateField_SuperMetroid_Core_Assets_LayeredPicture_1, InFront);
   }
   private void __StateVisit_SuperMetroid_Core_Assets_LayeredPicture(IStateGraphVisitor __visitor) {
      __StateVisitOwn_SuperMetroid_Core_Assets_LayeredPicture(__visitor);
   }

   void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
   /// <summary>
   /// Nothing more is registered once Begin returns false; otherwise the type's name, writer,
   /// reader-based constructor and visitor are registered together.
   /// </summary>
   internal static void __StateRegister(IStateGraphRegistry __registry) {
      if (!__registry.Begin(typeof(LayeredPicture))) return;
      __registry.Node<LayeredPicture>(new("SuperMetroid.Core.Assets.LayeredPicture", Array.Empty<Type>()),
         (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_LayeredPicture(__writer),
         __reader => new LayeredPicture(__reader, default),
         (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_LayeredPicture(__visitor),
         null
      );
   }

   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_LayeredPicture_0 = new("SuperMetroid.Core.Assets.LayeredPicture", "Behind");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_LayeredPicture_1 = new("SuperMetroid.Core.Assets.LayeredPicture", "InFront");
   /// <summary>
   /// The parenthesised names label the constructor-argument copies, keeping them apart from the
   /// property fields above.
   /// </summary>
   private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_LayeredPicture_0 = new("SuperMetroid.Core.Assets.LayeredPicture", "(Behind)");
   private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_LayeredPicture_1 = new("SuperMetroid.Core.Assets.LayeredPicture", "(InFront)");
}
