namespace SuperMetroid.Core.Input;

/// <summary>
/// A recorded demo input that signals its end, as <see cref="DemoInputRecordings.Signalling"/> holds it.
/// </summary>
public enum DemoSignallingRecordingId
{
    IntroBabyDiscoveryEnd,
    IntroMotherBrainFlashback,
}
