using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Death;

namespace SuperMetroid.Core.Samus.Colours;

/// <summary>
/// Each shade is a name plus a step index. Names are built by joining a prefix to the key tables
/// below, and the starting-suit and intro shades are kept apart from the equipped-suit shades.
/// </summary>
public static partial class SamusShades
{
    /// <summary>
    /// This suffix goes on suit, charge, full-body-cycle and death shade names, so every suit
    /// passed to those methods needs an entry here.
    /// </summary>
    private static readonly IdentityTable<SamusSuit, string> SuitKeys = new(new Dictionary<SamusSuit, string>
    {
        [SamusSuit.Power] = "Power",
        [SamusSuit.Varia] = "Varia",
        [SamusSuit.Gravity] = "Gravity",
    });

    public static PictureShade StartingSuit { get; } = new("SuitStarting", 0);
    public static PictureShade StartingBeams { get; } = new("BeamsStarting", 0);
    public static PictureShade IntroSuit { get; } = new("SuitIntro", 0);
    public static PictureShade IntroBeams { get; } = new("BeamsIntro", 0);

    /// <summary>
    /// Varia gives "SuitVaria" at step 0.
    /// </summary>
    public static PictureShade Suit(SamusSuit suit) => new("Suit" + SuitKeys[suit], 0);

    /// <summary>
    /// A charge name joins the charge key and then the suit key. ChargedBeam worn with Gravity
    /// gives "ChargeChargedBeamGravity".
    /// </summary>
    private static readonly IdentityTable<SamusChargeKind, string> ChargeKeys = new(new Dictionary<SamusChargeKind, string>
    {
        [SamusChargeKind.ChargedBeam] = "ChargedBeam",
        [SamusChargeKind.PseudoScrew] = "PseudoScrew",
    });

    // A charge shade indexes its six-step wear cycle by Step.
    public static PictureShade Charge(SamusChargeShade shade) => new("Charge" + ChargeKeys[shade.Kind] + SuitKeys[shade.Suit], shade.Step);

    /// <summary>One full wear-cycle pulse for a charge kind.</summary>
    public static IReadOnlyList<PictureShade> ChargePulse(SamusChargeKind kind, SamusSuit suit) =>
        new List<PictureShade>((from step in Enumerable.Range(0, 6)
                                select Charge(new SamusChargeShade(kind, suit, step))));

    /// <summary>
    /// These names take no prefix, so SpeedBooster with Varia gives "SpeedBoosterVaria". A pulse
    /// covers steps 0 to 3, four shades in all.
    /// </summary>
    private static readonly IdentityTable<SamusFullBodyCycleFamily, string> FullBodyCycleKeys = new(new Dictionary<SamusFullBodyCycleFamily, string>
    {
        [SamusFullBodyCycleFamily.SpeedBooster] = "SpeedBooster",
        [SamusFullBodyCycleFamily.ScrewAttack] = "ScrewAttack",
        [SamusFullBodyCycleFamily.StoredShine] = "StoredShine",
        [SamusFullBodyCycleFamily.ActiveShinespark] = "ActiveShinespark",
    });

    // A full-body cycle shade is one flat entry of its family, the entries replacing the palette rows in order.
    public static PictureShade FullBodyCycle(SamusFullBodyCycleShade shade) => new(FullBodyCycleKeys[shade.Family] + SuitKeys[shade.Suit], shade.Shade);

    /// <summary>One full body-cycle pulse for a family.</summary>
    public static IReadOnlyList<PictureShade> FullBodyCycleShades(SamusFullBodyCycleFamily family, SamusSuit suit) =>
        new List<PictureShade>((from shade in Enumerable.Range(0, 4)
                                select FullBodyCycle(new SamusFullBodyCycleShade(family, suit, shade))));

    /// <summary>
    /// The values already begin with "Hurt", so Hurt() adds no prefix.
    /// </summary>
    private static readonly IdentityTable<SamusHurtColorVariant, string> HurtKeys = new(new Dictionary<SamusHurtColorVariant, string>
    {
        [SamusHurtColorVariant.Hurt] = "HurtHurt",
        [SamusHurtColorVariant.Intro] = "HurtIntro",
    });

    /// <summary>
    /// Hurt shades have a single step, 0.
    /// </summary>
    public static PictureShade Hurt(SamusHurtColorVariant variant) => new(HurtKeys[variant], 0);

    /// <summary>
    /// The values already carry the "Beam" prefix, so Beam() adds none.
    /// </summary>
    private static readonly IdentityTable<SamusBeamCombination, string> BeamKeys = new(new Dictionary<SamusBeamCombination, string>
    {
        [SamusBeamCombination.Power] = "BeamPower",
        [SamusBeamCombination.Wave] = "BeamWave",
        [SamusBeamCombination.Ice] = "BeamIce",
        [SamusBeamCombination.IceWave] = "BeamIceWave",
        [SamusBeamCombination.Spazer] = "BeamSpazer",
        [SamusBeamCombination.SpazerWave] = "BeamSpazerWave",
        [SamusBeamCombination.SpazerIce] = "BeamSpazerIce",
        [SamusBeamCombination.SpazerIceWave] = "BeamSpazerIceWave",
        [SamusBeamCombination.Plasma] = "BeamPlasma",
        [SamusBeamCombination.PlasmaWave] = "BeamPlasmaWave",
        [SamusBeamCombination.PlasmaIce] = "BeamPlasmaIce",
        [SamusBeamCombination.PlasmaIceWave] = "BeamPlasmaIceWave",
        [SamusBeamCombination.SpazerPlasma] = "BeamSpazerPlasma",
        [SamusBeamCombination.SpazerPlasmaWave] = "BeamSpazerPlasmaWave",
        [SamusBeamCombination.SpazerPlasmaIce] = "BeamSpazerPlasmaIce",
        [SamusBeamCombination.SpazerPlasmaIceWave] = "BeamSpazerPlasmaIceWave",
    });

    /// <summary>
    /// Maps each combination to the combination whose shade is drawn. Beam() looks up this table
    /// before BeamKeys, so each combination it receives needs an entry here.
    /// </summary>
    private static readonly IdentityTable<SamusBeamCombination, SamusBeamCombination> ShownShades = new(new Dictionary<SamusBeamCombination, SamusBeamCombination>
    {
        [SamusBeamCombination.Power] = SamusBeamCombination.Power,
        [SamusBeamCombination.Wave] = SamusBeamCombination.Wave,
        [SamusBeamCombination.Ice] = SamusBeamCombination.Ice,
        [SamusBeamCombination.IceWave] = SamusBeamCombination.IceWave,
        [SamusBeamCombination.Spazer] = SamusBeamCombination.Spazer,
        [SamusBeamCombination.SpazerWave] = SamusBeamCombination.SpazerWave,
        [SamusBeamCombination.SpazerIce] = SamusBeamCombination.SpazerIce,
        [SamusBeamCombination.SpazerIceWave] = SamusBeamCombination.SpazerIceWave,
        [SamusBeamCombination.Plasma] = SamusBeamCombination.Plasma,
        [SamusBeamCombination.PlasmaWave] = SamusBeamCombination.PlasmaWave,
        [SamusBeamCombination.PlasmaIce] = SamusBeamCombination.PlasmaIce,
        [SamusBeamCombination.PlasmaIceWave] = SamusBeamCombination.PlasmaIceWave,
        // The plasma x spazer column of the beam group's recolour table repeats the
        // plasma rows one for one, so those four combinations wear the plasma
        // header. No distinct rows exist to show.
        [SamusBeamCombination.SpazerPlasma] = SamusBeamCombination.Plasma,
        [SamusBeamCombination.SpazerPlasmaWave] = SamusBeamCombination.PlasmaWave,
        [SamusBeamCombination.SpazerPlasmaIce] = SamusBeamCombination.PlasmaIce,
        [SamusBeamCombination.SpazerPlasmaIceWave] = SamusBeamCombination.PlasmaIceWave,
    });

    /// <summary>
    /// SpazerPlasmaIce folds to PlasmaIce and gives "BeamPlasmaIce" at step 0.
    /// </summary>
    public static PictureShade Beam(SamusBeamCombination combination) => new(BeamKeys[ShownBeamShade(combination)], 0);

    /// <summary>
    /// The beam a combination wears on screen - the folded form behind <see
    /// cref="Beam"/>, so the recolour writers can test a combination's shade set
    /// without minting the command. The spazer x plasma columns wear the plain
    /// plasma-derived beam.
    /// </summary>
    internal static SamusBeamCombination ShownBeamShade(SamusBeamCombination combination) => ShownShades[combination];

    /// <summary>One death shade is one flat entry, stepping through its fade.</summary>
    public static PictureShade DeathSuit(SamusSuit suit, SamusDeathShade shade) => new("Death" + SuitKeys[suit], shade.Step);

    /// <summary>The suit-off half of the death fade: the skin alone, no suit entry to find.</summary>
    public static PictureShade DeathSuitless(SamusDeathShade shade) => new("DeathSuitless", shade.Step);

    /// <summary>The whiteout half of the death fade: a full-body recolour.</summary>
    public static PictureShade DeathWhiteout(SamusWhiteoutShade shade) => new("DeathWhiteout", shade.Step);

    /// <summary>
    /// Each run is built once when the type initialises. Entry i carries step i, so its length is
    /// how many steps the effect has.
    /// </summary>
    public static IReadOnlyList<PictureShade> HyperBeamSuit { get; } = Run("HyperBeamSuit", 10);
    public static IReadOnlyList<PictureShade> HyperShot { get; } = Run("HyperShot", 10);
    public static PictureShade ChargedShotGlow { get; } = new("ChargedShotGlow", 0);
    /// <summary>
    /// The widening x-ray visor and the chained visor cycle each have three steps.
    /// </summary>
    public static IReadOnlyList<PictureShade> XrayWideningVisor { get; } = Run("VisorXrayWidening", 3);
    public static IReadOnlyList<PictureShade> VisorCycle { get; } = Run("VisorCycle", 3);
    public static PictureShade DoorCompletionVisor { get; } = new("VisorDoorCompletion", 0);
    public static PictureShade GrappleFiringFlare { get; } = new("GrappleFlare", 0);
    public static IReadOnlyList<PictureShade> CrystalFlashBody { get; } = Run("CrystalFlashBody", 10);
    public static IReadOnlyList<PictureShade> CrystalFlashBubble { get; } = Run("CrystalFlashBubble", 6);
    public static IReadOnlyList<PictureShade> HyperBeamCycle { get; } = Run("HyperBeamCycle", 10);

    /// <summary>
    /// Steps run from 0 to count - 1. A count of 0 gives an empty array, and Enumerable.Range
    /// throws on a negative count.
    /// </summary>
    private static PictureShade[] Run(string effect, int count) =>
        (from step in Enumerable.Range(0, count)
         select new PictureShade(effect, step)).ToArray();
}
