namespace SuperMetroid.Core.Progression;

/// <summary>The ordinary equipment Samus has collected, one bit a capability.</summary>
[Flags]
public enum SamusEquipmentFlags
{
    None = 0,
    VariaSuit = 1 << 0,
    SpringBall = 1 << 1,
    MorphBall = 1 << 2,
    ScrewAttack = 1 << 3,
    GravitySuit = 1 << 4,
    HiJumpBoots = 1 << 5,
    SpaceJump = 1 << 6,
    Bombs = 1 << 7,
    SpeedBooster = 1 << 8,
    GrappleBeam = 1 << 9,
    XrayScope = 1 << 10,
}
