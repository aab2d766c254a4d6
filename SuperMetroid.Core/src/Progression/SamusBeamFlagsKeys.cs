/*
 * Gives each beam-special flag a fixed text key, the empty value included, plus a listing sequence
 * without it.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>Fixed split-save keys for the independently selectable beam-special flags.</summary>
internal static partial class SamusBeamFlagsKeys
{
    /// <summary>
    /// Charge is keyed here though SamusBeamCombinations masks it out of combination lookups.
    /// </summary>
    internal static InstalledKeys<SamusBeamFlags> Installed { get; } = new(
        new Dictionary<SamusBeamFlags, string>
        {
            [SamusBeamFlags.None] = "None",
            [SamusBeamFlags.Wave] = "Wave",
            [SamusBeamFlags.Ice] = "Ice",
            [SamusBeamFlags.Spazer] = "Spazer",
            [SamusBeamFlags.Plasma] = "Plasma",
            [SamusBeamFlags.Charge] = "Charge",
        });

    /// <summary>
    /// The five non-empty keyed flags, in key-table order.
    /// </summary>
    internal static IReadOnlyList<SamusBeamFlags> ListedOrder { get; } =
    [
        SamusBeamFlags.Wave,
        SamusBeamFlags.Ice,
        SamusBeamFlags.Spazer,
        SamusBeamFlags.Plasma,
        SamusBeamFlags.Charge,
    ];
}
