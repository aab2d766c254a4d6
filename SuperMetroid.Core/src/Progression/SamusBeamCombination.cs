/*
 * Names Samus's sixteen beam combinations and gives two tables over them: the name each
 * combination is kept under and the order the combinations are listed in. The two tables are
 * separate, so adding a combination means adding it to the enum and to both tables.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>
/// A combination of Samus's beams, starting from the power beam alone.
/// </summary>
public enum SamusBeamCombination
{
    /// <summary>
    /// No member has an explicit value, so Power is 0 and each later member is one more than the
    /// one before it.
    /// </summary>
    Power, Wave, Ice, IceWave, Spazer, SpazerWave, SpazerIce, SpazerIceWave, Plasma, PlasmaWave, PlasmaIce, PlasmaIceWave, SpazerPlasma, SpazerPlasmaWave, SpazerPlasmaIce, SpazerPlasmaIceWave,
}

/// <summary>The names the beam combinations are kept under, and the order they are listed in.</summary>
internal static partial class SamusBeamCombinationKeys
{
    /// <summary>
    /// Each kept name is spelled exactly like its member, but it is a separate string, so renaming
    /// a member leaves its kept name unchanged.
    /// </summary>
    internal static InstalledKeys<SamusBeamCombination> Installed { get; } = new(new Dictionary<SamusBeamCombination, string>
    {
        [SamusBeamCombination.Power] = "Power",
        [SamusBeamCombination.Wave] = "Wave",
        [SamusBeamCombination.Ice] = "Ice",
        [SamusBeamCombination.IceWave] = "IceWave",
        [SamusBeamCombination.Spazer] = "Spazer",
        [SamusBeamCombination.SpazerWave] = "SpazerWave",
        [SamusBeamCombination.SpazerIce] = "SpazerIce",
        [SamusBeamCombination.SpazerIceWave] = "SpazerIceWave",
        [SamusBeamCombination.Plasma] = "Plasma",
        [SamusBeamCombination.PlasmaWave] = "PlasmaWave",
        [SamusBeamCombination.PlasmaIce] = "PlasmaIce",
        [SamusBeamCombination.PlasmaIceWave] = "PlasmaIceWave",
        [SamusBeamCombination.SpazerPlasma] = "SpazerPlasma",
        [SamusBeamCombination.SpazerPlasmaWave] = "SpazerPlasmaWave",
        [SamusBeamCombination.SpazerPlasmaIce] = "SpazerPlasmaIce",
        [SamusBeamCombination.SpazerPlasmaIceWave] = "SpazerPlasmaIceWave",
    });

    /// <summary>
    /// This list has the same sixteen members in their declared order. It is a list of its own
    /// because a Dictionary's enumeration order is not guaranteed.
    /// </summary>
    internal static IReadOnlyList<SamusBeamCombination> ListedOrder { get; } =
    [
        SamusBeamCombination.Power,
        SamusBeamCombination.Wave,
        SamusBeamCombination.Ice,
        SamusBeamCombination.IceWave,
        SamusBeamCombination.Spazer,
        SamusBeamCombination.SpazerWave,
        SamusBeamCombination.SpazerIce,
        SamusBeamCombination.SpazerIceWave,
        SamusBeamCombination.Plasma,
        SamusBeamCombination.PlasmaWave,
        SamusBeamCombination.PlasmaIce,
        SamusBeamCombination.PlasmaIceWave,
        SamusBeamCombination.SpazerPlasma,
        SamusBeamCombination.SpazerPlasmaWave,
        SamusBeamCombination.SpazerPlasmaIce,
        SamusBeamCombination.SpazerPlasmaIceWave,
    ];
}
