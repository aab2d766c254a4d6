namespace SuperMetroid.Core.Audio;

/// <summary>
/// What a sound effect does to its library's low-health mode: leaves it, clears it, or enters it.
/// The later names are the clip exporter's, by the modes its two runs, from normal and from low health, end in.
/// </summary>
public enum LowHealthModeEffect
{
    Unchanged,
    Clear,
    Enter,

    Ignore = Clear,
    Set = Unchanged,
    Force = Enter,
}
