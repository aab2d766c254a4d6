namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The samus full body cycle family: StoredShine, ActiveShinespark, ScrewAttack, SpeedBooster.
/// </summary>
public enum SamusFullBodyCycleFamily
{
    StoredShine,
    ActiveShinespark,
    ScrewAttack,
    SpeedBooster,
}
