/*
 * Bundles five presentation data sets handed to the primary constructor, each passed through
 * Ensure.NotNull both when the constructor stores it and whenever a setter replaces it. Four are
 * exposed directly, while the body sheets are reached only through Body.
 */
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Escape.Artwork;

namespace SuperMetroid.Core.Bosses.Artwork;

/// <summary>
/// Presentation vocabularies that boss actors resolve once at spawn rather than exposing as gui tweak knobs.
/// </summary>
public sealed partial class BossArtworkBinding(
    CeresRidleyGetawayBoostDelays ceresRidleyGetawayBoostDelays,
    EscapeTypewriterPresentation escapeTypewriterPresentation,
    MotherBrainRainbowBeamColours motherBrainRainbowColors,
    KraidEyeColours kraidEyes,
    BossBodySheets bodySheets) {
    /// <summary>
    /// The initializer and the setter both write the backing field via Ensure.NotNull, so
    /// construction and later replacement get the same check; the other three public properties
    /// follow this pattern.
    /// </summary>
    public KraidEyeColours KraidEyes {
        get => field;
        set => field = Ensure.NotNull(value);
    } = Ensure.NotNull(kraidEyes);

    public MotherBrainRainbowBeamColours MotherBrainRainbowColors {
        get => field;
        set => field = Ensure.NotNull(value);
    } = Ensure.NotNull(motherBrainRainbowColors);

    public CeresRidleyGetawayBoostDelays CeresRidleyGetawayBoostDelays {
        get => field;
        set => field = Ensure.NotNull(value);
    } = Ensure.NotNull(ceresRidleyGetawayBoostDelays);

    public EscapeTypewriterPresentation EscapeTypewriterPresentation {
        get => field;
        set => field = Ensure.NotNull(value);
    } = Ensure.NotNull(escapeTypewriterPresentation);

    /// <summary>
    /// The getter is private, so outside code can swap the whole sheet set but reads sheets only
    /// through Body.
    /// </summary>
    public BossBodySheets BodySheets {
        private get => field;
        set => field = Ensure.NotNull(value);
    } = Ensure.NotNull(bodySheets);

    /// <summary>
    /// Looks up one owner's sheet via BodySheets.Of; internal, so only this assembly can call it.
    /// </summary>
    internal BossBodySheet Body(BossBodyOwner owner)
        => BodySheets.Of(owner);
}
