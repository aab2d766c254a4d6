#nullable enable
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis
{
    /// <summary>
    /// All effects of one library; Library holds that library's number.
    /// </summary>
    public sealed partial record AudioSoundLibraryMetadata(int Library, IReadOnlyList<AudioSoundEffectMetadata> Effects);
}
