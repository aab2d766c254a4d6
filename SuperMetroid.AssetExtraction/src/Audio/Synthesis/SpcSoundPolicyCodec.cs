/*
 * Converts policy key text into typed sound policy values for three sound effect libraries. Each
 * library has a static key table built once, and Parse searches whichever table it is given,
 * returning the matching enum value or throwing InvalidDataException that names the library and
 * the key.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal static partial class SpcSoundPolicyCodec
{
    /// <summary>
    /// Registers six policies, each keyed by the text of its own member name through nameof, so the
    /// key text for a policy is exactly its identifier and renaming a member changes the text that
    /// matches it.
    /// </summary>
    internal static InstalledKeys<SpcLibrary1Policy> Library1Keys { get; } = new(new Dictionary<SpcLibrary1Policy, string>
    {
        [SpcLibrary1Policy.OneVoiceLowPriority] = nameof(SpcLibrary1Policy.OneVoiceLowPriority),
        [SpcLibrary1Policy.OneVoiceHighPriority] = nameof(SpcLibrary1Policy.OneVoiceHighPriority),
        [SpcLibrary1Policy.TwoVoicesLowPriority] = nameof(SpcLibrary1Policy.TwoVoicesLowPriority),
        [SpcLibrary1Policy.ThreeVoicesHighPriority] = nameof(SpcLibrary1Policy.ThreeVoicesHighPriority),
        [SpcLibrary1Policy.FourVoicesLowPriority] = nameof(SpcLibrary1Policy.FourVoicesLowPriority),
        [SpcLibrary1Policy.PowerBombFourVoices] = nameof(SpcLibrary1Policy.PowerBombFourVoices)
    });
    /// <summary>
    /// Four entries, keyed the same way; names such as OneVoiceLowPriority repeat Library1's but
    /// belong to a separate enum type.
    /// </summary>
    internal static InstalledKeys<SpcLibrary2Policy> Library2Keys { get; } = new(new Dictionary<SpcLibrary2Policy, string>
    {
        [SpcLibrary2Policy.OneVoiceLowPriority] = nameof(SpcLibrary2Policy.OneVoiceLowPriority),
        [SpcLibrary2Policy.OneVoiceHighPriority] = nameof(SpcLibrary2Policy.OneVoiceHighPriority),
        [SpcLibrary2Policy.TwoVoicesLowPriority] = nameof(SpcLibrary2Policy.TwoVoicesLowPriority),
        [SpcLibrary2Policy.TwoVoicesHighPriority] = nameof(SpcLibrary2Policy.TwoVoicesHighPriority)
    });
    /// <summary>
    /// Six entries, including two low-health mode policies that appear in neither of the other
    /// tables.
    /// </summary>
    internal static InstalledKeys<SpcLibrary3Policy> Library3Keys { get; } = new(new Dictionary<SpcLibrary3Policy, string>
    {
        [SpcLibrary3Policy.CancelAndClearLowHealthMode] = nameof(SpcLibrary3Policy.CancelAndClearLowHealthMode),
        [SpcLibrary3Policy.LowHealthModePreservePriority] = nameof(SpcLibrary3Policy.LowHealthModePreservePriority),
        [SpcLibrary3Policy.OneVoiceLowPriority] = nameof(SpcLibrary3Policy.OneVoiceLowPriority),
        [SpcLibrary3Policy.TwoVoicesLowPriority] = nameof(SpcLibrary3Policy.TwoVoicesLowPriority),
        [SpcLibrary3Policy.TwoVoicesHighPriority] = nameof(SpcLibrary3Policy.TwoVoicesHighPriority),
        [SpcLibrary3Policy.OneVoiceHighPriority] = nameof(SpcLibrary3Policy.OneVoiceHighPriority)
    });
    /// <summary>
    /// The library argument feeds only the error text, while the table searched comes from keys, so
    /// the two must match for the message to name the right library.
    /// </summary>
    internal static TPolicy Parse<TPolicy>(InstalledKeys<TPolicy> keys, string key, SoundEffectLibrary library) where TPolicy : struct, Enum
    {
        Ensure.NotNull(keys, nameof(keys));
        return keys.TryParse(key, out TPolicy policy) ? policy : throw new InvalidDataException($"Unknown {library} sound policy '{key}'."); // invalid external input must be rejected explicitly
    }
}
