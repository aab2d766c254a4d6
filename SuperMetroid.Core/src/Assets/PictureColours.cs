/*
 * Holds the recolourings of a picture by shade, plus an optional backdrop colour key, and lets the
 * state graph write, read, visit and register them. Writing and reading both cover the two fields
 * in the same order, Shades then Backdrop. Visiting reports only Shades. Registration also
 * registers the dictionary type that Shades uses.
 */
namespace SuperMetroid.Core.Assets;

using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

public sealed partial record PictureColours : IStateGraphNode {
   /// <summary>
   /// Starts empty rather than null, so a picture with no shades still has a usable dictionary.
   /// </summary>
   public ImmutableDictionary<PictureShade, PictureRecolouring> Shades { get; init; } = ImmutableDictionary<PictureShade, PictureRecolouring>.Empty;
   public ColourKey? Backdrop { get; init; }

   public PictureColours() {
   }

   /// <summary>
   /// Writes the same two fields in the same order as the reading constructor expects.
   /// </summary>
   private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureColours(IStateGraphWriter __writer) {
      __StateWriteOwn_SuperMetroid_Core_Assets_PictureColours(__writer);
   }
   private void __StateWriteOwn_SuperMetroid_Core_Assets_PictureColours(IStateGraphWriter __writer) {
      __writer.Fields(2);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureColours_0);
      __writer.Write(Shades);
      __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureColours_1);
      __writer.Write(Backdrop);
   }
   /// <summary>
   /// Backdrop is not passed to the visitor; only the shade dictionary is.
   /// </summary>
   private void __StateVisitOwn_SuperMetroid_Core_Assets_PictureColours(IStateGraphVisitor __visitor) {
      __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureColours_0, Shades);
   }
   private void __StateVisit_SuperMetroid_Core_Assets_PictureColours(IStateGraphVisitor __visitor) {
      __StateVisitOwn_SuperMetroid_Core_Assets_PictureColours(__visitor);
   }
   [SetsRequiredMembers]
   private PictureColours(IStateGraphReader __reader, StateGraphRestore __restore) {
      __reader.Created(this);
      __reader.Fields(2);
      __reader.Field(__StateField_SuperMetroid_Core_Assets_PictureColours_0);
      Shades = __reader.Read<ImmutableDictionary<PictureShade, PictureRecolouring>>();
      __reader.Field(__StateField_SuperMetroid_Core_Assets_PictureColours_1);
      Backdrop = __reader.Read<ColourKey?>();
   }

   void IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }
   /// <summary>
   /// Once Begin allows it, registers this type and then the shade-to-recolouring dictionary type
   /// it contains.
   /// </summary>
   internal static void __StateRegister(IStateGraphRegistry __registry) {
      if (!__registry.Begin(typeof(PictureColours))) return;
      __registry.Node<PictureColours>(new("SuperMetroid.Core.Assets.PictureColours", Array.Empty<Type>()),
         (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureColours(__writer),
         __reader => new PictureColours(__reader, default),
         (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_PictureColours(__visitor),
         null
      );
      __registry.ImmutableDictionary<PictureShade, PictureRecolouring>();
   }

   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureColours_0 = new("SuperMetroid.Core.Assets.PictureColours", "Shades");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureColours_1 = new("SuperMetroid.Core.Assets.PictureColours", "Backdrop");
}
