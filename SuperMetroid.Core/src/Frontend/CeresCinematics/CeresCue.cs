namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// What the Zebes title's animation raises for the reveal to carry out, in the order it raises
/// them.
/// </summary>
public enum CeresCue
{
    FadeInZebesTitle,
    SpawnJapaneseTitleIfNeeded,
    FadeOutZebesTitle,
    StartFlyingToZebes,
}
