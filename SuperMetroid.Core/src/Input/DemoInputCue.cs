namespace SuperMetroid.Core.Input;

/// <summary>
/// The demo input cue: EndIntroBabyDiscovery, EndIntroMotherBrainFlashback.
/// </summary>
public enum DemoInputCue
{
    EndIntroBabyDiscovery,
    EndIntroMotherBrainFlashback,
}
