using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>One non-looping sound effect's contiguous decoded audio.</summary>
/// <param name="ActiveFrames">Frames where sound produced nonzero channel pair.</param>
/// <param name="Clip">Decoded clip.</param>
public sealed partial record InstalledOneShotSoundEffect(
    long ActiveFrames,
    AudioClipFile Clip) : InstalledSoundEffectShape, IStateGraphNode
{
    /// <inheritdoc/>
    public override SoundEffectClipShape PlayedShape()
    {
        return new OneShotSoundEffectClip(ActiveFrames, Clip);
    }

    /// <inheritdoc/>
    public override IEnumerable<AudioClipFile> Clips()
    {
        // A null Clip gives an empty sequence rather than a null element, so callers collecting
        // clips never receive null from here.
        if (Clip is null)
        {
            return [];
        }

        return
        [
            Clip
        ];
    }
}
