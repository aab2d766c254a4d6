namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// The music sequencer's effect commands, each the byte that opens it in a track, $E0 to $FE in
/// turn.
/// </summary>
internal enum SpcMusicEffect : byte
{
    SetInstrument = 0xE0,
    SetPan,
    FadePan,
    EnableVibrato,
    DisableVibrato,
    SetMasterVolume,
    FadeMasterVolume,
    SetTempo,
    FadeTempo,
    SetGlobalTransposition,
    SetChannelTransposition,
    EnableTremolo,
    DisableTremolo,
    SetChannelVolume,
    FadeChannelVolume,
    CallPattern,
    FadeVibrato,
    PitchEnvelopeTo,
    PitchEnvelopeFrom,
    DisablePitchEnvelope,
    SetFineTune,
    EnableEcho,
    DisableEcho,
    ConfigureEcho,
    FadeEchoVolume,
    PitchSlide,
    SetPercussionBase,
    SkipByte,
    CutKey,
    FastForwardForFrames,
    SetFastForward,
}
