namespace SuperMetroid.Core.Frontend;

/// <summary>
/// What a phase needs loaded for its step: nothing beyond the frontend, the runtime, or the runtime
/// with a loaded room. A phase that needs nothing steps on the frontend.
/// </summary>
public enum PhaseGameplayNeed
{
    Nothing,
    Runtime,
    LoadedRoom,

    Frontend = Nothing,
}
