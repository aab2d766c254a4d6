namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Which ability holds Samus's special colouring.
/// </summary>
public enum SamusSpecialColouringKind
{
    None,
    SpeedBoosterShine,
    Shinesparking,
    CrystalFlash,
    Xray,
}
