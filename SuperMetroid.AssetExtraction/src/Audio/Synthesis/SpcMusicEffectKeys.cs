/*
 * Pairs 31 SpcMusicEffect members with camelCase string symbols and exposes the table as one
 * shared InstalledKeys instance. The dictionary is built once, when the class is first
 * initialized, and is then handed to InstalledKeys. Each symbol is the member name with its first
 * letter lowered, so SetPan becomes "setPan" and FastForwardForFrames becomes
 * "fastForwardForFrames".
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Installed mapping between <see cref="SpcMusicEffect"/>
/// members and their canonical manifest symbols.
/// </summary>
internal static partial class SpcMusicEffectKeys
{
    /// <summary>
    /// Get-only auto-property, so every caller sees the same instance created during type
    /// initialization. The dictionary is filled through index initializers, which call the indexer
    /// setter rather than Add. If a member were listed twice, the later string would silently
    /// replace the earlier one instead of throwing. Keep each effect on a single line when adding
    /// entries.
    /// </summary>
    internal static InstalledKeys<SpcMusicEffect> Installed { get; } =
        new InstalledKeys<SpcMusicEffect>(
            new Dictionary<SpcMusicEffect, string>
            {
                [SpcMusicEffect.SetInstrument] = "setInstrument",
                [SpcMusicEffect.SetPan] = "setPan",
                [SpcMusicEffect.FadePan] = "fadePan",
                [SpcMusicEffect.EnableVibrato] = "enableVibrato",
                [SpcMusicEffect.DisableVibrato] = "disableVibrato",
                [SpcMusicEffect.SetMasterVolume] = "setMasterVolume",
                [SpcMusicEffect.FadeMasterVolume] = "fadeMasterVolume",
                [SpcMusicEffect.SetTempo] = "setTempo",
                [SpcMusicEffect.FadeTempo] = "fadeTempo",
                [SpcMusicEffect.SetGlobalTransposition] = "setGlobalTransposition",
                [SpcMusicEffect.SetChannelTransposition] = "setChannelTransposition",
                [SpcMusicEffect.EnableTremolo] = "enableTremolo",
                [SpcMusicEffect.DisableTremolo] = "disableTremolo",
                [SpcMusicEffect.SetChannelVolume] = "setChannelVolume",
                [SpcMusicEffect.FadeChannelVolume] = "fadeChannelVolume",
                [SpcMusicEffect.CallPattern] = "callPattern",
                [SpcMusicEffect.FadeVibrato] = "fadeVibrato",
                [SpcMusicEffect.PitchEnvelopeTo] = "pitchEnvelopeTo",
                [SpcMusicEffect.PitchEnvelopeFrom] = "pitchEnvelopeFrom",
                [SpcMusicEffect.DisablePitchEnvelope] = "disablePitchEnvelope",
                [SpcMusicEffect.SetFineTune] = "setFineTune",
                [SpcMusicEffect.EnableEcho] = "enableEcho",
                [SpcMusicEffect.DisableEcho] = "disableEcho",
                [SpcMusicEffect.ConfigureEcho] = "configureEcho",
                [SpcMusicEffect.FadeEchoVolume] = "fadeEchoVolume",
                [SpcMusicEffect.PitchSlide] = "pitchSlide",
                [SpcMusicEffect.SetPercussionBase] = "setPercussionBase",
                [SpcMusicEffect.SkipByte] = "skipByte",
                [SpcMusicEffect.CutKey] = "cutKey",
                [SpcMusicEffect.FastForwardForFrames] = "fastForwardForFrames",
                [SpcMusicEffect.SetFastForward] = "setFastForward",
            });
}
