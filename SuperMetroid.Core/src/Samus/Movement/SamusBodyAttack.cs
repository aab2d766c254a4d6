namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The attack Samus's body makes on contact.
/// </summary>
public enum SamusBodyAttack
{
    None,
    SpeedBooster,
    Shinespark,
    PseudoScrew,
}
