namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// What the space colony's caption raises once it has been held: the start of its fade-out.
/// </summary>
public enum SpaceColonyCaptionCue
{
    StartFadeOut,
}
