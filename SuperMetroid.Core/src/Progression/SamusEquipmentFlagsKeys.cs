/*
 * Gives each ordinary equipment flag a fixed text key spelled exactly as its enum member, plus a
 * separate listing sequence for the same flags. The key table and the list hold the same eleven
 * non-empty flags in the same order, and only the key table carries None.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>Fixed split-save keys for the ordinary progression equipment flags.</summary>
internal static partial class SamusEquipmentFlagsKeys
{
    /// <summary>
    /// None gets its own key, so the empty equipment set also has a stored name.
    /// </summary>
    internal static InstalledKeys<SamusEquipmentFlags> Installed { get; } = new(
        new Dictionary<SamusEquipmentFlags, string>
        {
            [SamusEquipmentFlags.None] = "None",
            [SamusEquipmentFlags.VariaSuit] = "VariaSuit",
            [SamusEquipmentFlags.SpringBall] = "SpringBall",
            [SamusEquipmentFlags.MorphBall] = "MorphBall",
            [SamusEquipmentFlags.ScrewAttack] = "ScrewAttack",
            [SamusEquipmentFlags.GravitySuit] = "GravitySuit",
            [SamusEquipmentFlags.HiJumpBoots] = "HiJumpBoots",
            [SamusEquipmentFlags.SpaceJump] = "SpaceJump",
            [SamusEquipmentFlags.Bombs] = "Bombs",
            [SamusEquipmentFlags.SpeedBooster] = "SpeedBooster",
            [SamusEquipmentFlags.GrappleBeam] = "GrappleBeam",
            [SamusEquipmentFlags.XrayScope] = "XrayScope",
        });

    /// <summary>
    /// A flag added to the enum must be entered both here and in the key table to be both keyed and
    /// listed.
    /// </summary>
    internal static IReadOnlyList<SamusEquipmentFlags> ListedOrder { get; } =
    [
        SamusEquipmentFlags.VariaSuit,
        SamusEquipmentFlags.SpringBall,
        SamusEquipmentFlags.MorphBall,
        SamusEquipmentFlags.ScrewAttack,
        SamusEquipmentFlags.GravitySuit,
        SamusEquipmentFlags.HiJumpBoots,
        SamusEquipmentFlags.SpaceJump,
        SamusEquipmentFlags.Bombs,
        SamusEquipmentFlags.SpeedBooster,
        SamusEquipmentFlags.GrappleBeam,
        SamusEquipmentFlags.XrayScope,
    ];
}
