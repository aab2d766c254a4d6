namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The crystal flash ammo kind: Missiles, SuperMissiles, PowerBombs.
/// </summary>
public enum CrystalFlashAmmoKind
{
    Missiles,
    SuperMissiles,
    PowerBombs,
}
