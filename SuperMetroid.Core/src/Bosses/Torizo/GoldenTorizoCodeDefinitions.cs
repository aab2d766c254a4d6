using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// The Chozo secret code of the Golden Torizo: holding the two aim buttons and the two item
/// buttons together, and nothing else, as it appears grants every item and full meters.
/// </summary>
internal static partial class GoldenTorizoCodeDefinitions
{
    internal static TorizoSecretCode Code { get; } = new(
        GameplayAction.AimUp | GameplayAction.AimDown | GameplayAction.ItemSelect | GameplayAction.ItemCancel,
        Energy: 1499,
        ReserveEnergy: 400,
        Missiles: 230,
        SuperMissiles: 50,
        PowerBombs: 50,
        Items: SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.SpringBall | SamusEquipmentFlags.MorphBall
            | SamusEquipmentFlags.ScrewAttack | SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots
            | SamusEquipmentFlags.SpaceJump | SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster
            | SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope,
        Beams: SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Plasma | SamusBeamFlags.Charge);
}
