namespace SuperMetroid.Core.Samus;

/// <summary>
/// What the runtime's health check decides for Samus this frame: she still has health, the
/// reserve tanks refill her, she dies, her death is withheld, or the check did not run.
/// </summary>
public enum SamusOutOfHealthRoute
{
    HasHealth,
    ReserveRefill,
    Death,
    DeathWithheld,
    NotChecked,
}
