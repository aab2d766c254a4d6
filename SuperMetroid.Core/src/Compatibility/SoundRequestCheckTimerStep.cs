namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Result of advancing a request-check timer by whole periods.
/// </summary>
public readonly partial record struct SoundRequestCheckTimerStep(
    SoundRequestCheckTimer Next,
    bool ChecksRequests) : IStateGraphNode;
