/*
 * Converts AudioSoundOperation values to and from JSON string keys by passing the shared
 * AudioSoundOperationKeys.Installed table to the InstalledKeyJsonConverter base.
 */
#nullable enable
using System.Text.Json;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis
{
    internal sealed partial class AudioSoundOperationJsonConverter : InstalledKeyJsonConverter<AudioSoundOperation>
    {
        public AudioSoundOperationJsonConverter() : base(AudioSoundOperationKeys.Installed)
        {
        }
    }
}
