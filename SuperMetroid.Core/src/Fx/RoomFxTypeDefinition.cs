namespace SuperMetroid.Core.Fx;

/// <summary>
/// Overlay is required; every other behaviour stays off unless a type sets it.
/// </summary>
internal sealed partial record RoomFxTypeDefinition(
    RoomFxOverlayMotion Overlay,
    bool DarkensWithFirefleas = false,
    bool BubblesAmbiently = false,
    bool WavesBackground = false,
    bool SpawnsSkyBands = false);
