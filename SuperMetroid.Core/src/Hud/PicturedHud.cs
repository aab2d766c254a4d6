/*
 * Holds the pictures that make up a pictured HUD, in draw order, with the corner each one lands
 * on. The constructor checks that every picture fits within the 256×32 page and keeps the array
 * exactly as given. For the state graph the array is written and visited as one field, and it is
 * restored through a private reader constructor that takes the stored array without repeating the
 * bounds check.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud;

/// <summary>The pictures of a pictured HUD: which pictures it holds, and where on the HUD's
/// 256×32 page each lands.</summary>
public sealed partial class PicturedHud : IStateGraphNode
{
    /// <param name="pictures">In draw order, later pictures over earlier. Each must lie within
    /// the HUD's 256×32 page.</param>
    public PicturedHud(ImmutableArray<PlacedHudPicture> pictures)
    {
        // A default ImmutableArray has no backing array, and looping over it would throw, so it is
        // refused up front. An empty array is accepted and makes a HUD with no pictures.
        if (pictures.IsDefault)
        {
            throw new ArgumentException("A pictured HUD needs its placements.", nameof(pictures));
        }

        foreach (var placed in pictures)
        {
            // A null Picture is passed to Ensure.NotNull under the label "placed.Picture" before
            // its Size is read.
            var size = Ensure.NotNull(placed.Picture, $"{nameof(placed)}.{nameof(placed.Picture)}").Size;
            // The far edges may touch the page edge: a corner X of 240 with width 16 ends at 256
            // and passes, while width 17 ends at 257 and throws. Rows work the same way against
            // 32.
            if (placed.Corner.X + size.X > 256 ||
                placed.Corner.Y + size.Y > 32)
            {
                throw new ArgumentException($"The HUD picture placed at {placed.Corner} runs past the HUD's edge.", nameof(pictures));
            }
        }

        // This is assigned only once every placement has passed, so a bad array never produces an
        // object.
        Pictures = pictures;
    }

    /// <summary>Each picture in draw order, with the spot it lands on.</summary>
    public ImmutableArray<PlacedHudPicture> Pictures { get; }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Hud_PicturedHud_0 =
        new StateGraphField("SuperMetroid.Core.Hud.PicturedHud", "Pictures");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Hud_PicturedHud(
        IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Hud_PicturedHud(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Hud_PicturedHud(
        IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Hud_PicturedHud_0);
        __writer.WriteValue<global::System.Collections.Immutable.ImmutableArray<SuperMetroid.Core.Hud.PlacedHudPicture>>(Pictures);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Hud_PicturedHud(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Hud_PicturedHud_0, Pictures);
    }

    private void __StateVisit_SuperMetroid_Core_Hud_PicturedHud(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Hud_PicturedHud(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private PicturedHud(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Hud_PicturedHud_0);
        // The restored array skips the constructor's checks, so a HUD comes back with exactly the
        // placements that were written.
        Pictures = __reader.Read<global::System.Collections.Immutable.ImmutableArray<SuperMetroid.Core.Hud.PlacedHudPicture>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Hud.PicturedHud)))
        {
            return;
        }

        __registry.Node(new StateGraphName("SuperMetroid.Core.Hud.PicturedHud"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Hud_PicturedHud(__writer);
        }, static __reader =>
        {
            return new SuperMetroid.Core.Hud.PicturedHud(__reader, default);
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Hud_PicturedHud(__visitor);
        });
        // This registers the ImmutableArray<PlacedHudPicture> shape that the Pictures field is
        // written and read as.
        __registry.ImmutableArray<SuperMetroid.Core.Hud.PlacedHudPicture>();
    }
}
