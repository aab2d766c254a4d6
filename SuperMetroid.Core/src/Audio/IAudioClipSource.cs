namespace SuperMetroid.Core.Audio;

/// <summary>Where the installed audio clips' samples are read from.</summary>
public interface IAudioClipSource
{
    short[] ReadSamples(AudioClipFile clip);
}
