namespace SuperMetroid.AssetExtraction.Installation;

using Audio;

sealed partial record GameInstallation
{
    /// <summary>Throws when the installation's extracted content is incomplete or invalid.</summary>
    public void RequireExtractedContent()
    {
        // Only the installation root is passed to the check, and any failure becomes the same
        // exception, so callers cannot tell which part of the content is missing.
        if (!GameAssetInstaller.HoldsCurrentExtractedContent(Root))
        {
            throw new InvalidDataException("Extracted game content is incomplete or invalid.");
        }
    }

    /// <summary>The directory holding the game's extracted audio clips and catalog.</summary>
    public string AudioDirectory => Path.Combine(ContentDirectory, "audio");

    /// <summary>Loads the installed audio clips from the directory above.</summary>
    public Audio.InstalledClipAudioLibrary LoadAudioClips() =>
        InstalledAudioClips.Load(AudioDirectory);
}
