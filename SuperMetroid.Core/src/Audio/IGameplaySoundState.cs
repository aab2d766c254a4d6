namespace SuperMetroid.Core.Audio;

/// <summary>The gameplay state that decides whether queued sounds are sent this frame.</summary>
internal interface IGameplaySoundState
{
    bool DoorTransitionDisablesSounds { get; }

    bool AttractDemoPlaying { get; }

    bool PowerBombExploding { get; }
}
