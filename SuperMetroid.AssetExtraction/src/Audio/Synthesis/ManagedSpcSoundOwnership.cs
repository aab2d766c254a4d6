namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// What a sound channel keeps of the music channel whose voice it borrows, so that handing the
/// voice back (SpcSoundLibraries.ResetSoundChannel) restores the music's volume and pan flags.
/// </summary>
internal static partial class ManagedSpcSoundOwnership
{
    internal static void CaptureBorrowedMusicState(ManagedSpcMusicChannel music, ManagedSpcSoundChannel sound)
    {
        sound.Volume = music.FinalVolume;
        sound.PhaseInvert = music.PanFlags;
    }
}
