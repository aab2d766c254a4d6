namespace SuperMetroid.Core.Samus;

/// <summary>
/// The samus movement owner: None, Grapple, DraygonHold, Xray, CeresRidleyEjection, Knockback, BombJump, CrystalFlash, Drained, Shinespark, Elevator, Pose.
/// </summary>
public enum SamusMovementOwner
{
    None,
    Grapple,
    DraygonHold,
    Xray,
    CeresRidleyEjection,
    Knockback,
    BombJump,
    CrystalFlash,
    Drained,
    Shinespark,
    Elevator,
    Pose,
}
