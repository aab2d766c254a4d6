/*
 * Represents the atmosphere room effect overlay, which pairs an artwork with an overlay scroll
 * position and keeps its blend in the ShownRoomEffectOverlay base. Of builds one from a room FX
 * render snapshot, and Map routes it to the Atmosphere case of an overlay mapping. When saved to
 * the state graph, the base's fields are written before this record's two fields. The private
 * reader constructor restores them in the same order because it runs the base reader constructor
 * first.
 */
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Spatial;
using System.Runtime.ExceptionServices;

namespace SuperMetroid.Core.Fx;

public sealed partial record AtmosphereEffectOverlay : ShownRoomEffectOverlay, IStateGraphNode
{
    public AtmosphereArtwork Artwork { get; }

    public Position16<OverlayPixels> Scroll { get; }

    // Overlay from the FX snapshot's scroll and blend with the given artwork.
    public static AtmosphereEffectOverlay Of(
        RoomFxOverlayRenderSnapshot fx,
        AtmosphereArtwork artwork)
    {
        // Takes the scroll and the blend from the snapshot; only the artwork comes from the
        // caller.
        return new(artwork, fx.Scroll, fx.Blend);
    }

    public AtmosphereEffectOverlay(
        AtmosphereArtwork artwork,
        Position16<OverlayPixels> scroll,
        RoomEffectBlend blend) : base(blend)
    {
        Artwork = Ensure.NotNull(artwork, nameof(artwork));
        Scroll = scroll;
    }

    public override TResult Map<TResult>(
        IRoomEffectOverlayMapping<TResult> mapping)
    {
        // Hands the whole overlay, not just its artwork, to the mapping's Atmosphere case.
        return Ensure.NotNull(mapping, nameof(mapping)).Atmosphere(this);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(AtmosphereEffectOverlay))) {
            return;
        }
        __registry.Node<AtmosphereEffectOverlay>(
            new StateGraphName(
                "SuperMetroid.Core.Fx.AtmosphereEffectOverlay",
                []),
            write: static (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_AtmosphereEffectOverlay(__writer);
            },
            create: static (__reader) => {
                // Restoring goes through the private reader constructor with a default restore
                // value.
                return new AtmosphereEffectOverlay(__reader, default);
            },
            visit: static (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Fx_AtmosphereEffectOverlay(__visitor);
            });
        // Position16<OverlayPixels> is registered as well, since Scroll is written as a value of
        // that type.
        Position16<OverlayPixels>.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_AtmosphereEffectOverlay_0 = new(
        "SuperMetroid.Core.Fx.AtmosphereEffectOverlay", "Artwork");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_AtmosphereEffectOverlay_1 = new(
        "SuperMetroid.Core.Fx.AtmosphereEffectOverlay", "Scroll");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_AtmosphereEffectOverlay(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Fx_ShownRoomEffectOverlay(__writer);
        __StateWriteOwn_SuperMetroid_Core_Fx_AtmosphereEffectOverlay(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Fx_AtmosphereEffectOverlay(IStateGraphWriter __writer)
    {
        // The field count and order here must match the reader constructor, which expects two
        // fields: Artwork, then Scroll.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_AtmosphereEffectOverlay_0);
        __writer.Write(Artwork);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_AtmosphereEffectOverlay_1);
        __writer.WriteValue(Scroll);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Fx_AtmosphereEffectOverlay(IStateGraphVisitor __visitor)
    {
        // Only Artwork is visited as a child; Scroll is written by value and is not walked.
        __visitor.Child(__StateField_SuperMetroid_Core_Fx_AtmosphereEffectOverlay_0, Artwork);
    }

    private void __StateVisit_SuperMetroid_Core_Fx_AtmosphereEffectOverlay(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Fx_ShownRoomEffectOverlay(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Fx_AtmosphereEffectOverlay(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private AtmosphereEffectOverlay(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        // The instance is reported to the reader before any of its own fields are read.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Fx_AtmosphereEffectOverlay_0);
        // Restored artwork is taken as read, without the null check that the public constructor
        // applies.
        Artwork = __reader.Read<AtmosphereArtwork>();
        __reader.Field(__StateField_SuperMetroid_Core_Fx_AtmosphereEffectOverlay_1);
        Scroll = __reader.Read<Position16<OverlayPixels>>();
    }
}
