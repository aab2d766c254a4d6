/*
 * Carries the raw output of a sprite decode: one RGBA value per pixel, plus optional per-pixel
 * recolour regions and blend flags, where null means that data is absent. SpriteImage checks each
 * present array against its size and reads a null region array as region 0 for every pixel. The
 * generated members let a state graph write, visit and register the record. The restore-order
 * writer emits the three arrays under constructor-argument names and then again under member
 * names, and registration adds the array types of the three members.
 */
namespace SuperMetroid.Core.Assets;

public sealed partial record SpriteImagePixels(
    RgbaPixel[] Pixels,
    int[]? RecolourRegions,
    bool[]? Blending
) : IStateGraphNode {
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImagePixels_0 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImagePixels", "Pixels");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImagePixels_1 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImagePixels", "RecolourRegions");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImagePixels_2 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImagePixels", "Blending");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_SpriteImagePixels_0 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImagePixels", "(Pixels)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_SpriteImagePixels_1 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImagePixels", "(RecolourRegions)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_SpriteImagePixels_2 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImagePixels", "(Blending)");

    /// <summary>
    /// Emits six fields in two passes: the arrays under constructor-argument names here, then the
    /// same arrays under member names through the own-field writer.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_SpriteImagePixels(IStateGraphWriter __writer) {
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_SpriteImagePixels_0);
        __writer.Write(this.Pixels);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_SpriteImagePixels_1);
        __writer.Write(this.RecolourRegions);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_SpriteImagePixels_2);
        __writer.Write(this.Blending);
        __StateWriteOwn_SuperMetroid_Core_Assets_SpriteImagePixels(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Assets_SpriteImagePixels(IStateGraphWriter __writer) {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImagePixels_0);
        __writer.Write(this.Pixels);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImagePixels_1);
        __writer.Write(this.RecolourRegions);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImagePixels_2);
        __writer.Write(this.Blending);
    }

    /// <summary>
    /// A null RecolourRegions or Blending is passed to the visitor as it is.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Assets_SpriteImagePixels(IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImagePixels_0, this.Pixels);
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImagePixels_1, this.RecolourRegions);
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImagePixels_2, this.Blending);
    }

    private void __StateVisit_SuperMetroid_Core_Assets_SpriteImagePixels(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Assets_SpriteImagePixels(__visitor);

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry) {
        // When Begin returns false, the array registrations below are skipped.
        if (!__registry.Begin(typeof(SpriteImagePixels))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Assets.SpriteImagePixels", System.Array.Empty<System.Type>()), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_SpriteImagePixels(__writer), static __reader => new SpriteImagePixels(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_SpriteImagePixels(__visitor), null);
        // One registration for each member's array type: pixels, regions and blend flags.
        __registry.Array<RgbaPixel>();
        __registry.Array<int>();
        __registry.Array<bool>();
    }
}
