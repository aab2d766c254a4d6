using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The same overlay shape as <see cref="RoomBackground"/>, widened by only the distinctions the recovered separate
/// procedures actually apply. Its identity fields are <c>Look</c>, the owning <see cref="RoomFxOverlayRenderSnapshot"/>'s
/// <see cref="RoomFxOverlayRenderSnapshot.RoomPaletteSub"/>/<see cref="RoomFxOverlayRenderSnapshot.FxPaletteSub"/> and
/// their <see cref="FxPaletteSub.RowBase"/>s, and <see cref="RoomFxOverlayRenderSnapshot.ArchitectureTint"/> — plus the
/// legacy overlay epoch (V67.6.5) <see cref="RoomFxOverlayRenderSnapshot.SourceUploads"/>.
/// <para>
/// Port discipline, mirrored by the mapping: every case's <c>Latch(fx, appearance, pictures)</c> takes exactly
/// (FxPaletteSub, RoomPaletteSub, WrittenPictureResolver)-equivalent inputs — no state bag. A live fork (regression-tested next to
/// a palette update) re-latches LAST, alone, never after <see cref="RoomBackground"/>: the ported background-identity
/// derivation writes the picture table's identity compiler context (documented, intentional). The ported per-case surface
/// (V67.6.3): <see cref="NormalFxOverlay"/> owns the background-1 recolour into the same <see cref="RoomBackground"/> output
/// (it alone has normal background background-1 pair indices and the x2/x3 bank/base tables); <see cref="EliteInactiveFxOverlay"/> owns
/// backgrounds 2/3 plus the lava/acid transforms; <see cref="BubblingFxOverlay"/> owns the frame shift;
/// <see cref="SilenceCrossRoomArtwork"/> and <see cref="BetweenSequenceBackground"/> own their edits. No
/// RoomEffectDefinition field reaches native artwork in that corpus, and 0x3C only forces its palette. The first production
/// reader is the recovered Fx_ColourM header-word-1 check,
/// which tints the architecture-tile page 1 set for FX mode 7 after the room decompressor acquired its texel rows. That colour step
/// and its white fade-status rows reach native artwork at the end of every NORMAL latch — snapshot-side, so the live fork keeps
/// them (V67.6.5). <see cref="EqualityContract"/> stays the base-type rendering identity and
/// per-case <see cref="MapNormal"/>/... dispatch remains the renderer's surface. The legacy snapshot gate paths keep their
/// shipped compositions untouched.
/// </para>
/// </summary>
public abstract partial record RoomEffectOverlay
{
    /// <summary>No FX-header recolour and no row upload (the bare header, or no header). Byte-identical to
    /// <see cref="RoomBackground.Nothing"/>'s effect.</summary>
    public static RoomEffectOverlay Nothing { get; } = new NoRoomEffectOverlay();

    /// <summary>Dispatch to the case's method. Evaluation order inside a mapping method is a port obligation — not
    /// observable for frame values, which never read the resolver before an upload.</summary>
    public abstract TResult Map<TResult>(IRoomEffectOverlayMapping<TResult> mapping);

    /// <summary>Same open-family default contract as <see cref="RoomBackground.EqualityContract"/>.</summary>
    protected virtual Type EqualityContract => typeof(RoomEffectOverlay);

    /// <summary>
    /// The private protected constructor lets only types derived inside this assembly create
    /// overlays, so other assemblies cannot add cases. Every overlay a mapping receives through Map
    /// is therefore one of the cases declared alongside this record. Nothing is one shared instance
    /// built through this same constructor. It is not a separate state: Latch returns it for a null
    /// snapshot.
    /// </summary>
    private protected RoomEffectOverlay()
    {
    }

    /// <summary>
    /// Total dispatch from the snapshot's optional overlay. Null snapshot → <see cref="Nothing"/> — the same mapping
    /// the latch gate used ("Stage 1: no artwork effect" is the <see cref="RoomEffectDefinition"/> sense, never this
    /// absence). Every non-null overlay derives its identity through <see cref="RoomFxOverlayRenderSnapshot.Look"/> and latches
    /// its identity fields against the snapshots by the ported identity comparison.
    /// </summary>
    internal static RoomEffectOverlay Latch(RoomFxOverlayRenderSnapshot? fx, WrittenPictureResolver pictures, RoomAppearanceView appearance) =>
        fx is { } snapshot ? snapshot.Look.Latch(snapshot, pictures, appearance) : Nothing;
}
