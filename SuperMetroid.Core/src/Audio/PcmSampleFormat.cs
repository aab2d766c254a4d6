using SuperMetroid.Core;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// The fixed PCM mix format.
/// </summary>
public static partial class PcmSampleFormat
{
    /// <summary>Stereo: two channels.</summary>
    public const int StereoChannelCount = 2;
}
