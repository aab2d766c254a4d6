using System.Collections.Immutable;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// Section 7.2.0a, "Sound Effect Queueing", <c>$978053</c>: SPC
/// libraries are consulted in queue priority order, so the first
/// library containing an id supplies the sound effect's
/// <see cref="SoundEffectLibrary" />.
/// </summary>
public static partial class SoundEffectLibraries
{
    /// <summary>Section 7.2.0a, "SPC library queue priority order".</summary>
    public static ImmutableArray<SoundEffectLibrary> InQueueOrder { get; } = ImmutableArray.Create(
        SoundEffectLibrary.Samus,
        SoundEffectLibrary.Enemies,
        SoundEffectLibrary.Room);

    /// <summary>Section 7.2.0a's three queueing SPC libraries.</summary>
    public static int Count => InQueueOrder.Length;
}
