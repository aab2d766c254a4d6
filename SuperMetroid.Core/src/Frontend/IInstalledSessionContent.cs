using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Frontend;

/// <summary>The installed content a game session plays with: its artwork and its audio clips.</summary>
public interface IInstalledSessionContent
{
    GameArtwork Artwork { get; }

    ClipAudioLibrary AudioClips { get; }
}
