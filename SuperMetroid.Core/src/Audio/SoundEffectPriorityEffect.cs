using SuperMetroid.Core;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// Section 13.2.355 sound-effect priority transformation.
/// </summary>
[StateGraph]
[JsonConverter(typeof(SoundEffectPriorityEffectJsonConverter))]
public enum SoundEffectPriorityEffect
{
    /// <summary>
    /// Replaces any current sound effect with <c>#cue</c>.
    /// </summary>
    Low,

    /// <summary>
    /// Starts <c>#cue</c> if silence is idle and otherwise queues it.
    /// </summary>
    High,

    /// <summary>
    /// Leaves <c>$0591</c> unchanged and still applies B16-B23 pan and language.
    /// </summary>
    Unchanged
}

/// <summary>The installed spellings of <see cref="SoundEffectPriorityEffect"/>.</summary>
internal static partial class SoundEffectPriorityEffectKeys
{
    /// <summary>
    /// These strings, not the member names or numeric values, are what the JSON converter writes.
    /// Reordering or renaming members leaves the persisted form alone, but editing a string changes
    /// it for every saved value.
    /// </summary>
    internal static InstalledKeys<SoundEffectPriorityEffect> Installed { get; } = new(
        new Dictionary<SoundEffectPriorityEffect, string>
        {
            [SoundEffectPriorityEffect.Low] = "Low",
            [SoundEffectPriorityEffect.High] = "High",
            [SoundEffectPriorityEffect.Unchanged] = "Unchanged"
        });
}

/// <summary>
/// Serializes <see cref="SoundEffectPriorityEffect"/>'s installed spelling at the JSON boundary.
/// </summary>
internal sealed partial class SoundEffectPriorityEffectJsonConverter()
    : InstalledKeyJsonConverter<SoundEffectPriorityEffect>(SoundEffectPriorityEffectKeys.Installed)
{
}
