using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// One SM sound effect's clip: the wire-format <see cref="SoundEffectClipPolicy"/> plus the
/// decoded play-time <see cref="InstalledSoundEffectShape"/> and any per-dataset overrides.
/// </summary>
/// <param name="Sound">Generated sound identifier.</param>
/// <param name="Policy">Wire-format lifetime policy — passes through verbatim.</param>
/// <param name="Shape">The base sound effect's play-time shape.</param>
public sealed partial record InstalledSoundEffectClip(
    SoundEffectId Sound,
    SoundEffectClipPolicy Policy,
    InstalledSoundEffectShape Shape) : IStateGraphNode
{
    /// <summary>Per-dataset shape overrides in <see cref="AudioSounds.SoundEffectIdsByDataSet"/> order.</summary>
    public IReadOnlyList<InstalledSoundEffectSetShape> ByDataSet { get; init; } =
        [];

    /// <summary>The base sound effect's play-time <see cref="SoundEffectClipEntry"/>.</summary>
    public SoundEffectClipEntry PlayedEntry()
    {
        // Uses only the base Shape and ignores ByDataSet overrides. Each call builds a new entry
        // from a fresh PlayedShape.
        return new SoundEffectClipEntry(
            Sound,
            Policy,
            Shape.PlayedShape());
    }

    /// <summary>Every <see cref="SoundEffectSetClipEntry"/> for this sound's per-dataset overrides.</summary>
    /// <returns>
    /// One entry for each override, in <see cref="AudioSounds.SoundEffectIdsByDataSet"/> order,
    /// each with this sound's <see cref="Policy"/> and that override's playback-time shape.
    /// </returns>
    public IEnumerable<SoundEffectSetClipEntry> PlayedSetEntries()
    {
        // Select is deferred, so ByDataSet is read and each override's PlayedShape called only
        // when the result is enumerated, and again on every enumeration. An empty ByDataSet yields
        // no entries. Every entry shares this sound's Policy.
        return ByDataSet.Select(
            @set => new SoundEffectSetClipEntry(
                @set.DataSet,
                new SoundEffectClipEntry(Sound, Policy, @set.Shape.PlayedShape())));
    }
}
