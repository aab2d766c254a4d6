namespace SuperMetroid.Core.Audio;

/// <summary>
/// What a sound effect does to its library's low-health mode: leaves it, clears it, or enters it.
/// The later names are the clip exporter's, by the mode before and after the sound.
/// </summary>
public enum LowHealthModeEffect
{
    Unchanged,
    Clear,
    Enter,

    Ignore = Unchanged,
    Set = Enter,
    Force = Enter,
}
