using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// The display object for Kraid's body: wraps Kraid's presence and draws his sheet with
/// no knowledge of how he got there.
/// </summary>
internal sealed partial class KraidBodyLayer : IBossBodyDisplay {
    private readonly Bosses.Artwork.BossArtworkBinding _bossArtwork;
    private KraidShownBody? shown;
    private static IdentityTable<KraidBodyAppearance, BossBodyDepth?>? depthByAppearance;

    /// <summary>The presence this object shows.</summary>
    internal KraidEnemyState? Kraid { get; set; }

    /// <summary>
    /// What the engine observes: the shown body, behind the boss's own sprites or in front
    /// of them; or nothing at all before he has come to life.
    /// </summary>
    BossBodyShowing? IBossBodyDisplay.Showing {
        get {
            // Placement makes the same liveness check, so it is set whenever a body is.
            var body = CaptureBodyLayer();
            if (body is null) return null;

            return new BossBodyShowing(body, Placement);
        }
    }

    bool IBossBodyDisplay.HidesBodyLayer => false;
    bool IBossBodyDisplay.HidesBackgroundLayer => false;

    internal KraidBodyLayer(Bosses.Artwork.BossArtworkBinding bossArtwork) {
        _bossArtwork = bossArtwork;
    }

    /// <summary>Shows the body of a live Kraid.</summary>
    internal void Show(KraidEnemyState kraid) {
        Kraid = Ensure.NotNull(kraid);
    }

    /// <summary>
    /// The body itself, captured: <c>null</c> until Kraid has come to life, and afterwards
    /// exactly what the body's terms say for his. The capture is kept until his appearance,
    /// his head frame or the sheet changes.
    /// </summary>
    internal BossBodyLayer? CaptureBodyLayer() {
        var kraid = Kraid;
        // Returning here leaves the last capture untouched, so it is reused if nothing has changed
        // when he shows again.
        if (kraid is null || !kraid.ShowsBodyLayer) return null;

        var sheet = _bossArtwork.Body(BossBodyOwner.Kraid);
        var appearance = kraid.BodyAppearance;
        var shown = this.shown;

        // The sheet counts as changed only when it is a different object, even if its frames are
        // the same, so a newly bound sheet always causes a redraw.
        if (shown is null || shown.Appearance != appearance
            || shown.Head != kraid.DisplayedHeadFrame || !ReferenceEquals(shown.Sheet, sheet)) {
            // The field and the local both take the new capture, so the layer returned below is
            // the one just drawn.
            this.shown = shown = new KraidShownBody(appearance, kraid.DisplayedHeadFrame, sheet,
                Draw(appearance, kraid.DisplayedHeadFrame, sheet));
        }

        return shown.Layer;
    }

    /// <summary>Where Kraid is, bit-for-bit, or <c>null</c> while he hasn't come to life.</summary>
    internal Position16<RoomPixels>? Placement {
        get {
            var kraid = Kraid;
            if (kraid is null || !kraid.ShowsBodyLayer) return null;

            return kraid.Parts.Body.Position.Whole;
        }
    }

    /// <summary>
    /// A hidden appearance gives an empty layer, not null; null is kept for a Kraid not yet alive.
    /// </summary>
    private static BossBodyLayer Draw(KraidBodyAppearance appearance, KraidHeadFrame? head, BossBodySheet sheet) {
        // A hidden appearance has no depth: no part of Kraid is drawn.
        if (DepthOf(appearance) is not { } depth) return BossBodyLayer.Empty;

        ImmutableArray<BossBodyFrame> parts = [
            sheet.Frame("Body").At(depth),
            head is { } shownHead ? sheet.Frame(shownHead.FrameName).At(depth) : sheet.Frame("RestingHead").At(depth)
        ];

        return new BossBodyLayer(parts);
    }

    /// <summary>
    /// Built on first use and shared by every instance.
    /// </summary>
    private static IdentityTable<KraidBodyAppearance, BossBodyDepth?> DepthByAppearance => depthByAppearance ??= new(
        new Dictionary<KraidBodyAppearance, BossBodyDepth?> {
            [KraidBodyAppearance.Hidden] = null,
            [KraidBodyAppearance.BehindSprites] = BossBodyDepth.BehindSprites,
            [KraidBodyAppearance.InFrontOfSprites] = BossBodyDepth.InFrontOfSprites,
        });

    /// <summary>
    /// The plane each appearance draws on: behind the boss's sprites or in front of them.
    /// <c>null</c> is the terms that leave the whole boss hidden.
    /// </summary>
    internal static BossBodyDepth? DepthOf(KraidBodyAppearance appearance) {
        return DepthByAppearance[appearance];
    }
}
