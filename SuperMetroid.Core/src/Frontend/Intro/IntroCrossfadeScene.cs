namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Narration is the default value, so an unset scene means the narration area.
/// </summary>
public enum IntroCrossfadeScene
{
    /// <summary>Both narration text panels and arrow-sprite area.</summary>
    Narration,
    Flashback,
    Laboratory,
}
