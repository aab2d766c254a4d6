using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// A room effect's writing onto the overlay-effect layer, only for the effects that write there (<see cref="RoomFxOverlayState.ShowsOnOverlay"/>
/// ). What it writes is decided by what the blend names — a liquid's pooled colours read as <i>standing</i> liquid, and an atmosphere carries
/// none and merely tints what is already on the overlay. Two records are that same split.
/// </summary>
public abstract partial record RoomEffectOverlayLook : IStateGraphNode
{
    /// <summary>
    /// Being private, this constructor can be reached only by the nested records, so a look is
    /// always either ShowsLiquid or ShowsAtmosphere.
    /// </summary>
    private RoomEffectOverlayLook(RoomEffectBlend blend)
    {
        Blend = Ensure.NotNull(blend, nameof(blend));
    }

    public RoomEffectBlend Blend { get; }

    /// <summary>The room effect's look on the overlay — null for the effects that write nothing there; liquid effects pair the liquid look and
    /// the others the atmospheric look.</summary>
    public static RoomEffectOverlayLook? Of(RoomFxType type, RoomEffectBlend? blend)
    {
        // A blend given for an effect that draws nothing on the overlay throws rather than being
        // ignored, and a null blend yields no look at all.
        if (!RoomFxOverlayState.ShowsOnOverlay(type)) {
            return blend is not null
                ? throw new ArgumentException($"Room effect {type} shows nothing on the effect overlay but describes a blend.", nameof(blend))
                : null;
        }
        // The liquid test runs only once the overlay test has passed, so a liquid effect off the
        // overlay still returns null. A missing blend here throws.
        return blend is { } present
            ? RoomFxTypes.ShowsLiquid(type)
                ? Liquid(present)
                : Atmosphere(present)
            : throw new ArgumentException($"Room effect {type} shows on the effect overlay but describes no blend.", nameof(blend));
    }

    private static ShowsLiquid Liquid(RoomEffectBlend blend) => new(blend);

    private static ShowsAtmosphere Atmosphere(RoomEffectBlend blend) => new(blend);

    /// <summary>The liquid-on-the-overlay look: the pooled colours rewrite the overlay as liquid reads.</summary>
    private sealed partial record ShowsLiquid : RoomEffectOverlayLook
    {
        internal ShowsLiquid(RoomEffectBlend blend) : base(blend)
        {
        }

        /// <summary>The shown overlay effect, latched from the effect's liquid picture for the room's appearance.</summary>
        internal override ShownRoomEffectOverlay? Latch(RoomFxOverlayRenderSnapshot fx, WrittenPictureResolver pictures, RoomAppearanceView appearance)
            => LiquidEffectOverlay.Of(fx, FxOverlayPictureResolution.Liquid(pictures, fx.Type, appearance));
    }

    /// <summary>The atmosphere-on-the-overlay look: it carries no liquid and re-shades what the overlay holds rather than replacing it.</summary>
    private sealed partial record ShowsAtmosphere : RoomEffectOverlayLook
    {
        internal ShowsAtmosphere(RoomEffectBlend blend) : base(blend)
        {
        }

        /// <summary>The shown overlay effect, latched from the effect's atmosphere picture for the room's appearance.</summary>
        internal override ShownRoomEffectOverlay? Latch(RoomFxOverlayRenderSnapshot fx, WrittenPictureResolver pictures, RoomAppearanceView appearance)
            => AtmosphereEffectOverlay.Of(fx, FxOverlayPictureResolution.Atmosphere(pictures, fx.Type, appearance));
    }

    /// <summary>
    /// Each record picks its own overlay picture, liquid or atmosphere, for the room's appearance.
    /// </summary>
    internal abstract ShownRoomEffectOverlay? Latch(RoomFxOverlayRenderSnapshot fx, WrittenPictureResolver pictures, RoomAppearanceView appearance);
}
